/*
 * Base view model for configuration tabs that show a 2D inner image and a 3D outer image and swap
 * both while the pointer is over a caption. Subclasses set BaseImagePath and BaseImageName and
 * then call SetDefaultImages, in that order, because every image URI is built from those two
 * fields at the moment it is set. MouseEnterCommand takes a UiGroupCaption and appends its image
 * suffixes, and MouseLeaveCommand restores the unsuffixed defaults. GetBaseImagePath redirects the
 * image root according to the global frame host type and the steel tool flag.
 */
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using System;
using System.Linq;
using System.Windows.Input;
using System.Xml.Serialization;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        public int SelectedTypeTabIndex { get; set; }

        /// <summary>
        /// Folder prefix as a pack URI ending in a backslash. File names are appended directly, so
        /// without the trailing separator the name would join onto the folder name.
        /// </summary>
        public string BaseImagePath = "";
        /// <summary>
        /// File name prefix. The suffixes _2D or _3D, an optional _parameter and .png are appended
        /// to it.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// Passes null add and remove actions to the base.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {

        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : base(addTabAction, removeTabAction)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Sets both images to their unsuffixed form. For example, path ...\\CNC\\ with name
        /// CNC_Nailing_Tab1 gives CNC_Nailing_Tab1_3D.png and CNC_Nailing_Tab1_2D.png.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// A null or whitespace parameter yields the default 3D image. Otherwise the parameter goes
        /// between _3D_ and .png, so a parameter A gives BaseImageName_3D_A.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }
        /// <summary>
        /// Returns BaseImagePath with its Images root replaced for a non-wood host or the steel
        /// tool. A wood host without the steel tool keeps the path unchanged. Paths containing
        /// NonSheathingParts use that subfolder's root and target folders instead. Replace changes
        /// nothing if the root string is not found in BaseImagePath.
        /// </summary>
        private string GetBaseImagePath()
        {
            var pathBefore = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            if (this.BaseImagePath.Contains("NonSheathingParts"))
            {
                pathBefore = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

                if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.WOOD)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    else
                    {
                        return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                }
            }
            else
            {
                // A non-wood host takes metal or wood floor images depending on the steel tool.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.WOOD)//floor  
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    }
                    else
                    {
                        return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())//wall and steel
                {
                    // Example: a wood host with the steel tool turns
                    // ...\\Resources\\Images\\Tabs\\CNC\\ into
                    // ...\\Resources\\ImagesM\\Tabs\\CNC\\.
                    return this.BaseImagePath.Replace(pathBefore, "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }



            // Reached in both branches when the host is wood and the steel tool is off.
            return this.BaseImagePath;


        }
        /// <summary>
        /// Same rule as SetSecondaryImage, applied to the 2D inner image.
        /// </summary>
        private void SetPrimaryImage(string parameter) // função de trocar de imagens
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }
        /// <summary>
        /// Both command properties are left out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                // Created on first read and cached. The setter replaces it, and assigning null
                // makes the next read create a new command.
                return _mouseEnterCommand ?? (_mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param)));
              
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }
        [XmlIgnore]
        public ICommand MouseLeaveCommand // IMAGEM PADRÃO
        {
            get
            {
                return _mouseLeaveCommand ?? (_mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param)));
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// A null or non-UiGroupCaption parameter leaves the current images as they are. For a
        /// caption, each image takes its suffix or falls back to its default. Any exception is
        /// swallowed, so the images keep whatever was last set.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {

                if (param != null)
                {
                    UiGroupCaption item = param as UiGroupCaption;
                    if (item != null)
                    {


                        if (!string.IsNullOrWhiteSpace(item.DisplayImage))
                        {
                            SetPrimaryImage(item.DisplayImage);  // imagens 2d
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(item.DisplayImageSecondary))
                        {
                            SetSecondaryImage(item.DisplayImageSecondary); //imagens 3d
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Ignores its parameter and restores both default images.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
