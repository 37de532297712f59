using System.Collections.Generic;

namespace AlneVik
{
    public class EvvirenPersonType : IEvvirenPersonType
    {
        private int abi;

        public int Id { get { return abi; } set { abi = value; } }

        private string abj;

        public string Name { get { return abj; } set { abj = value; } }

        private int abk;

        public int OrganizationId { get { return abk; } set { abk = value; } }

        internal EvvirenPersonType(PersonTypeRecord s)
        {
            Id = s.dus;
            Name = s.dut;
            OrganizationId = s.duv;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class EvvirenPersonTypes : System.Collections.Generic.List<IEvvirenPersonType>
    {
        private int abl;

        internal EvvirenPersonTypes(int langId)
        {
            abl = langId;
        }

        internal void AddPersonTypeIfMatch(object s, ref PersonTypeRecord prst)
        {
            if (prst.dww == this.abl)
            {
                EvvirenPersonType p = new EvvirenPersonType(prst);
                this.Add(p);
            }
        }
    }
}
