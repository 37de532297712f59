/*
 * Holds one reservation object's fields as plain settable properties. Callers fill them field by
 * field through the public constructor, or the internal constructor fills them in one step from a
 * received ReservationObjectRecord. ToString renders them for logging.
 */
using System;

namespace AlneVik
{
    public class EvvirenReservationObject : IEvvirenReservationObject
    {
        private int accessGroup;
        private string object1;
        private string object2;
        private string object3;
        private int unit;
        private int objectId;
        private string unitText;
        private string accessGroupText;
        private ActionStates actionState;

        /// <summary>
        /// Copies every field of the record. The action value is cast numerically to ActionStates,
        /// so a value with no named member is kept as it is rather than rejected.
        /// </summary>
        internal EvvirenReservationObject(ReservationObjectRecord res)
        {
            AccessGroup = res.AccessGroup;
            Object1 = res.Object1;
            Object2 = res.Object2;
            Object3 = res.Object3;
            Unit = res.Unit;
            ObjectId = res.ObjectId;
            UnitText = res.UnitText;
            AccessGroupText = res.AccessGroupText;
            ActionState = (ActionStates)res.Action;
        }

        /// <summary>
        /// Leaves all fields at their defaults: the ints at 0, the strings null and ActionState at
        /// its zero value.
        /// </summary>
        public EvvirenReservationObject()
        {
           
        }

        /// <summary>
        /// ActionState is not part of the text.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[EvvirenReservationObject] ObjectID:{0}, Object1:{1}, Object2:{2}, Object3:{3}, Unit:{4}, UnitText:{5}, AccessGroup:{6}, AccessGroupText:{7}",
                               ObjectId, Object1, Object2, Object3, Unit, UnitText, AccessGroup, AccessGroupText);
        }

        public int AccessGroup { get => accessGroup; set => accessGroup = value; }
        public string Object1 { get => object1; set => object1 = value; }
        public string Object2 { get => object2; set => object2 = value; }
        public string Object3 { get => object3; set => object3 = value; }
        public int Unit { get => unit; set => unit = value; }
        public int ObjectId { get => objectId; set => objectId = value; }
        public string UnitText { get => unitText; set => unitText = value; }
        public string AccessGroupText { get => accessGroupText; set => accessGroupText = value; }
        public ActionStates ActionState { get => actionState; set => actionState = value; }
    }
}
