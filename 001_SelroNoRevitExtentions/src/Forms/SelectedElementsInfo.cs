/*
 * Holds a snapshot of one Revit element's id, insertion point and host, plus optional facing
 * direction, hand direction and rotation, all exposed as read-write properties with no validation.
 */
using Autodesk.Revit.DB;

namespace SelroNo.Revit.Extentions.Forms
{
    /// <summary>
    ///     <para>Информация о выбранных элементах</para>
    /// </summary>
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        /// <summary>
        /// Like _handOrientation, this stays null when the three-argument constructor is used, so
        /// callers must check before using either vector.
        /// </summary>
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        /// <summary>
        /// The three-argument constructor leaves this at 0, so 0 alone does not show whether a
        /// rotation was recorded.
        /// </summary>
        private double _rotation;


        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }


        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// The facing vector comes before rotation and the hand vector comes last, which differs
        /// from the field order above.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
