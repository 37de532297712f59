using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace AlneVik
{
    /// <summary>
    /// A object that will hold all information about a person within the access control system.
    /// </summary>
    public class EvvirenPerson : IEvvirenPerson
    {
        /// <summary>
        /// Specfies which information to receive from the database
        /// </summary>
        /// <remarks>Flags</remarks>
        [Flags]
        public enum PersonObjects : uint
        {
            /// <summary/>
            PersonObj_Unknown = 0,
            /// <summary/>
            PersonObj_Identifier = 2,
            /// <summary/>
            PersonObj_Field = 4,
            /// <summary/>
            PersonObj_Share = 8,
            /// <summary/>
            PersonObj_Picture = 16,
            /// <summary/>
            PersonObj_PictureThumb = 32,
            /// <summary/>
            PersonObj_All = UInt32.MaxValue,
        }

        internal EvvirenPerson(PersonRecord s)
        {
            zw = s.dus;
            Name = s.dut;
            LastName = s.dvc;
            ExternalID = s.dvk;
            Organization = s.duv;
            Department = s.duw;
            Address = s.dvt;
            Email = s.dvp;
            Category = s.dvl;
            VIP = s.dvj;
            aae = s.dvn;
            aaf = s.dvm;
            aag = s.dvo;
            PersonType = s.dvf;
            PhoneHome = s.dvq;
            PhoneMobile = s.dvs;
            PhoneOffice = s.dvr;
            PIN = s.dvu;
            Remark = s.dvd;
            State = s.dve;
            AccessLevel = s.dvg;
            ValidFrom = s.dvv;
            ValidTo = s.dvw;
            this.aau = 0;
            for (int i = 0; i < 8; i++)
            {
                if (s.dyq((PersonRecord.PersonField)i))
                    this.aau |= (1 << i);
            }
            int index = 0;
            CardCodeRecord card;

            while ((card = s.cst(ref index)) != null)
            {
                EvvirenCardCode tempCard = new EvvirenCardCode(card);
                aav.Add(tempCard);
            }
            index = 0;
            PersonalFieldRecord prsF;
            while ((prsF = s.dyo(ref index)) != null)
            {
                EvvirenPersonalField pFld = new EvvirenPersonalField(prsF);
                aaw.Add(pFld);
            }
            index = 0;
            PersonShareRecord prsS;
            while ((prsS = s.dyp(ref index)) != null)
            {
                EvvirenPersonShare pSha = new EvvirenPersonShare(prsS);
                aax.Add(pSha);
            }

            if (s.dvy != null)
            {
                MemoryStream thumbC = new MemoryStream(s.dvy);
                try
                {
                    aaz = System.Drawing.Image.FromStream(thumbC);
                }
                catch (Exception) { }
            }
            if (s.dvx != null)
            {
                MemoryStream imageC = new MemoryStream(s.dvx);
                aay = System.Drawing.Image.FromStream(imageC);
            }
            this.ImageUpdated = false;
        }

        private int zw = -1;

        private string zx = "";

        /// <summary>
        /// First name of the person.
        /// </summary>
        public string Name { get { return zx; } set { zx = value; } }

        private string zy = "";

        /// <summary>
        /// Last name of the person.
        /// </summary>
        public string LastName { get { return aah; } set { aah = value; } }

        private string zz = "";

        /// <summary>
        /// Street address of the person.
        /// </summary>
        public string Address { get { return zy; } set { zy = value; } }

        private string aaa = "";

        /// <summary>
        /// Email of the person.
        /// </summary>
        public string Email { get { return zz; } set { zz = value; } }

        /// <summary>
        /// External Id of the person, for interfacing with other systems
        /// </summary>
        public string ExternalID { get { return aaa; } set { aaa = value; } }

        private int aab = -1;

        internal int Category { get { return aab; } set { aab = value; } }

        private int aac = 0;

        /// <summary>
        /// If the profile is VIP or not.
        /// </summary>
        public int VIP { get { return aac; } set { aac = value; } }

        private byte[] aad = null;

        internal byte[] ImageData { get { return aad; } set { aad = value; } }

        private int aae = -1;

        /// <summary>
        /// The SubunitID of the last log registration with this profile.
        /// </summary>
        public int LastLoggedSubunit { get { return aae; } }

        private int aaf = -1;

        /// <summary>
        /// The UnitID of the last log registration with this profile.
        /// </summary>
        public int LastLoggedUnit { get { return aaf; } }

        private DateTime aag;

        /// <summary>
        /// The time of the last registration.
        /// </summary>
        public DateTime LastLoggedWhen { get { return aag; } }

        private string aah = "";

        private int aai = -1;

        /// <summary>
        /// PersonTypeID, specifing which person type profile belongs to.
        /// </summary>
        public int PersonType { get { return aai; } set { aai = value; } }

        private string aaj = "";

        /// <summary>
        /// Phone number to home.
        /// </summary>
        public string PhoneHome { get { return aaj; } set { aaj = value; } }

        private string aak = "";

        /// <summary>
        /// Phone number to mobile.
        /// </summary>
        public string PhoneMobile { get { return aak; } set { aak = value; } }

        private string aal = "";

        /// <summary>
        /// Phone number to office.
        /// </summary>
        public string PhoneOffice { get { return aal; } set { aal = value; } }

        private string aam = "";

        /// <summary>
        /// PIN-code
        /// </summary>
        public string PIN { get { return aam; } set { aam = value; } }

        private string aan = "";

        /// <summary>
        /// Remark for this profile.
        /// </summary>
        public string Remark { get { return aan; } set { aan = value; } }

        private int aao = 1;


        public int State { get { return aao; } set { aao = value; } }

        private int aap = 1;

        internal int AccessLevel { get { return aap; } set { aap = value; } }

        private DateTime aaq;

        /// <summary>
        /// Profile is valid from.
        /// </summary>
        public DateTime ValidFrom { get { return aaq; } set { aaq = value; } }

        private DateTime aar;

        /// <summary>
        /// Profile is valid to.
        /// </summary>
        public DateTime ValidTo { get { return aar; } set { aar = value; } }

        private int aas = -1;

        /// <summary>
        /// To which organization this profile is added.
        /// </summary>
        public int Organization { get { return aas; } set { aas = value; } }

        private int aat = -1;

        /// <summary>
        /// To which department this profile is added, in the organization.
        /// </summary>
        public int Department { get { return aat; } set { aat = value; } }

        /// <summary>
        /// InternalId, in database.
        /// </summary>
        public int InternalId { get { return zw; } }

        /// <summary>
        /// Constructs a new instance of the EvvirenPerson class.
        /// </summary>
        public EvvirenPerson()
        {
            zw = -1;
            Name = "";
            LastName = "";
            Organization = -1;
            PersonType = -1;
            Department = -1;
        }

        /// <summary>
        /// Constructs a new instance of the EvvirenPerson class, with missing information.
        /// </summary>
        /// <param name="FirstName">Firstname of the profile</param>
        /// <param name="LastName">Lastname of the profile</param>
        /// <param name="OrganizationId">Organization to add the profile to</param>
        /// <param name="DepartmentId">Department to add the profile to, within the organization.</param>
        /// <param name="PersonType">Personttype to add the profile to.</param>
        public EvvirenPerson(string FirstName, string LastName, int OrganizationId, int DepartmentId, int PersonType)
        {
            zw = -1;
            Name = FirstName;
            this.LastName = LastName;
            Organization = OrganizationId;
            this.PersonType = PersonType;
            Department = DepartmentId;
        }

        private int aau;

        private IList<EvvirenCardCode> aav = new List<EvvirenCardCode>();

        private IList<EvvirenPersonalField> aaw = new List<EvvirenPersonalField>();

        private IList<EvvirenPersonShare> aax = new List<EvvirenPersonShare>();

        private Image aay = null;

        private Image aaz = null;

        /// <summary>
        /// Image of the profile.
        /// </summary>
        public Image Image { get { return aay; } set { aay = value; ImageUpdated = true; } }

        /// <summary>
        /// Thumbnail-image of the profile.
        /// </summary>
        public Image ImageThumb { get { return aaz; } }

        /// <summary>
        /// Shares of the profile.
        /// </summary>
        public IList<EvvirenPersonShare> PersonShares { get { return aax; } }

        /// <summary>
        /// Cards of the profile.
        /// </summary>
        public IList<EvvirenCardCode> Cards { get { return aav; } }

        /// <summary>
        /// Personal fields of the profile.
        /// </summary>
        public IList<EvvirenPersonalField> PersonalFields { get { return aaw; } }

        private bool aba = false;

        /// <summary>
        /// Is the image updated, does it have a new image to be pushed to the database.
        /// </summary>
        public bool ImageUpdated { get { return aba; } set { aba = value; } }

        /// <summary>
        /// Returns Lastname, Firstname
        /// </summary>
        /// <returns>Lastname, Firstname</returns>
        public override string ToString()
        {
            return LastName + ", " + Name;
        }

        internal PersonRecord ToRecord()
        {
            PersonRecord s = new PersonRecord(Name, LastName, null, PersonType, 100, zw);
            {
                s.duv = Organization;
                s.duw = Department;
            }
            {
                s.dva = EvvirenRecord.RecordOperation.behaveAsInput;
                s.dvk = ExternalID;
                s.dvv = ValidFrom;
                s.dvw = ValidTo;
                s.dvt = Address;
                s.dvp = Email;
                s.dvl = Category;
                s.dvj = VIP;
                s.dvq = PhoneHome;
                s.dvs = PhoneMobile;
                s.dvr = PhoneOffice;
                s.dvu = aam;
                s.dvd = Remark;
                s.dve = State;
                s.dvg = AccessLevel;
            }
            {
                s.dvv = ValidFrom;
            }
            {
                s.dvw = ValidTo;
            }
            foreach (EvvirenCardCode card in aav)
            {
                CardCodeRecord c = card.ToRecord();
                s.cst(c);
            }
            foreach (EvvirenPersonalField pField in aaw)
            {
                PersonalFieldRecord f = pField.ToRecord();
                s.cst(f);
            }
            foreach (EvvirenPersonShare pShare in aax)
            {
                PersonShareRecord sh = pShare.ToRecord();
                s.cst(sh);
            }
            return s;
        }

        /// <summary>
        /// Adds a Card to the profile, it will be added to the database when the profile is updated or added to the database.
        /// Will NOT add the card to the database.
        /// </summary>
        /// <param name="Card">Object to be added</param>
        public void AddCard(EvvirenCardCode Card)
        {
            aav.Add(Card);
        }

        /// <summary>
        /// Sets a new profile image
        /// </summary>
        /// <param name="image">New image.</param>
        public void SetImage(Image image)
        {
            if (!image.RawFormat.Equals(ImageFormat.Jpeg))
            {
                MemoryStream ms = new MemoryStream();
                if (image.RawFormat.Equals(ImageFormat.Gif) || image.RawFormat.Equals(ImageFormat.Png))
                {
                    using (Bitmap bmp1 = new Bitmap(image.Width, image.Height))
                    {
                        bmp1.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                        using (Graphics graphic = Graphics.FromImage(bmp1))
                        {
                            graphic.Clear(Color.White);
                            graphic.DrawImageUnscaled(image, 0, 0);
                        }
                        bmp1.Save(ms, ImageFormat.Jpeg);
                    }
                }
                else
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                Image = Image.FromStream(ms);
            }
            else
            {
                Image = new Bitmap(image);
            }
        }

        /// <summary>
        /// Sets a new profile image from a file
        /// </summary>
        /// <param name="fileName">Filename to load the new image from.</param>
        public void SetImageFromFile(string fileName)
        {
            Image fromFile = Image.FromFile(fileName);
            {
                SetImage(fromFile);
            }
            fromFile.Dispose();
        }

        /// <summary>
        /// Checks if a certain PersonObject-flag exists within the data.
        /// </summary>
        /// <param name="obj">Object to look for.</param>
        /// <returns>True/false</returns>
        public bool HasObject(PersonObjects obj)
        {
            return (aau & (int)obj) == (int)obj;
        }
    }

    /// <summary>
    /// List of persons
    /// </summary>
    public class EvvirenPersons : List<IEvvirenPerson>
    {
        private int abg;

        internal EvvirenPersons(int langId)
        {
            abg = langId;
        }

        internal void AddPersonIfMatch(object s, ref PersonRecord prs)
        {
            if (prs.dww == this.abg)
            {
                EvvirenPerson p = new EvvirenPerson(prs);
                this.Add(p);
            }
        }
    }
}
