/*
 * Adds to the host type info a WPF preview image and a curtain-wall visibility value for binding,
 * and keeps the Revit host type itself out of XML. Of the members declared here, only the
 * curtain-wall centerline flag is serialized. The preview and visibility are rebuilt from
 * FrameHostType at run time.
 */
using SelroNo.ElementUtils.ElementTypeUtils;
using SelroNo.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using FormatException = System.FormatException;
using Size = System.Drawing.Size;

#nullable enable

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        private BitmapSource? _previewImage;
        [XmlIgnore]
        public BitmapSource? PreviewImage 
        { 
            get
            {
                // The image is built lazily, at most once per instance, on the first read while a
                // host type is set, passing sizes 256×256 and 32×32 to the helper. A null result,
                // or one that is not a BitmapSource, leaves the cache null, so the next read tries
                // again.
                if (_previewImage == null && FrameHostType != null)
                {
                    _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new Size(256, 256), new Size(32, 32)) as BitmapSource;
                }
                return _previewImage;
            }
            set => _previewImage = value;
        }
        public HostObjAttributesInfoExtended() { }

        [XmlIgnore]
        public HostObjAttributes? FrameHostType { get; set; }

        [XmlIgnore] 
        public Visibility IsCurtainWallSettingsVisible => FrameHostType is WallType wt && wt.Kind == WallKind.Curtain ? Visibility.Visible : Visibility.Collapsed;
        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }
        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            FrameHostType = frameHostType;
        }
    }
}
