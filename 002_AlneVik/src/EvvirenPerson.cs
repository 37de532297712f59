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
            internalId = s.Id;
            Name = s.Name;
            LastName = s.LastName;
            ExternalID = s.otpdg_EXT_ID;
            Organization = s.otpdg_organization;
            Department = s.otpdg_department;
            Address = s.otpdg_address;
            Email = s.otpdg_email;
            Category = s.Category;
            VIP = s.otpdg_vip;
            lastLoggedSubunit = s.LastLoggedSubunit;
            lastLoggedUnit = s.LastLoggedUnit;
            lastLoggedWhen = s.LastLoggedWhen;
            PersonType = s.PersonType;
            PhoneHome = s.otpdg_phoneHome;
            PhoneMobile = s.otpdg_phoneMobile;
            PhoneOffice = s.otpdg_phoneOffice;
            PIN = s.otpdg_PIN;
            Remark = s.otpdg_remarks;
            State = s.otpdg_status;
            AccessLevel = s.AccessLevel;
            ValidFrom = s.otpdg_start_date;
            ValidTo = s.otpdg_stop_date;
            this.includedObjects = 0;
            for (int i = 0; i < 32; i++)
            {
                if (s.HasObject((PersonRecord.PersonField)i))
                    this.includedObjects |= (1 << i);
            }
            int index = 0;
            CardCodeRecord card;

            while ((card = s.ReadCard(ref index)) != null)
            {
                EvvirenCardCode tempCard = new EvvirenCardCode(card);
                cards.Add(tempCard);
            }
            index = 0;
            PersonalFieldRecord prsF;
            while ((prsF = s.ReadPersonalField(ref index)) != null)
            {
                EvvirenPersonalField pFld = new EvvirenPersonalField(prsF);
                personalFields.Add(pFld);
            }
            index = 0;
            PersonShareRecord prsS;
            while ((prsS = s.ReadShare(ref index)) != null)
            {
                EvvirenPersonShare pSha = new EvvirenPersonShare(prsS);
                personShares.Add(pSha);
            }

            if (s.Thumbnail != null)
            {
                MemoryStream thumbC = new MemoryStream(s.Thumbnail);
                try
                {
                    imageThumb = System.Drawing.Image.FromStream(thumbC);
                }
                catch (Exception) { }
            }
            if (s.otpdg_photo != null)
            {
                MemoryStream imageC = new MemoryStream(s.otpdg_photo);
                image = System.Drawing.Image.FromStream(imageC);
            }
            this.ImageUpdated = false;
        }

        private int internalId = -1;

        private string name = "";

        /// <summary>
        /// First name of the person.
        /// </summary>
        public string Name { get { return name; } set { name = value; } }

        private string address = "";

        /// <summary>
        /// Last name of the person.
        /// </summary>
        public string LastName { get { return lastName; } set { lastName = value; } }

        private string email = "";

        /// <summary>
        /// Street address of the person.
        /// </summary>
        public string Address { get { return address; } set { address = value; } }

        private string externalId = "";

        /// <summary>
        /// Email of the person.
        /// </summary>
        public string Email { get { return email; } set { email = value; } }

        /// <summary>
        /// External Id of the person, for interfacing with other systems
        /// </summary>
        public string ExternalID { get { return externalId; } set { externalId = value; } }

        private int category = -1;

        internal int Category { get { return category; } set { category = value; } }

        private int vip = 0;

        /// <summary>
        /// If the profile is VIP or not.
        /// </summary>
        public int VIP { get { return vip; } set { vip = value; } }

        private byte[] imageData = null;

        internal byte[] ImageData { get { return imageData; } set { imageData = value; } }

        private int lastLoggedSubunit = -1;

        /// <summary>
        /// The SubunitID of the last log registration with this profile.
        /// </summary>
        public int LastLoggedSubunit { get { return lastLoggedSubunit; } }

        private int lastLoggedUnit = -1;

        /// <summary>
        /// The UnitID of the last log registration with this profile.
        /// </summary>
        public int LastLoggedUnit { get { return lastLoggedUnit; } }

        private DateTime lastLoggedWhen;

        /// <summary>
        /// The time of the last registration.
        /// </summary>
        public DateTime LastLoggedWhen { get { return lastLoggedWhen; } }

        private string lastName = "";

        private int personType = -1;

        /// <summary>
        /// PersonTypeID, specifing which person type profile belongs to.
        /// </summary>
        public int PersonType { get { return personType; } set { personType = value; } }

        private string phoneHome = "";

        /// <summary>
        /// Phone number to home.
        /// </summary>
        public string PhoneHome { get { return phoneHome; } set { phoneHome = value; } }

        private string phoneMobile = "";

        /// <summary>
        /// Phone number to mobile.
        /// </summary>
        public string PhoneMobile { get { return phoneMobile; } set { phoneMobile = value; } }

        private string phoneOffice = "";

        /// <summary>
        /// Phone number to office.
        /// </summary>
        public string PhoneOffice { get { return phoneOffice; } set { phoneOffice = value; } }

        private string pin = "";

        /// <summary>
        /// PIN-code
        /// </summary>
        public string PIN { get { return pin; } set { pin = value; } }

        private string remark = "";

        /// <summary>
        /// Remark for this profile.
        /// </summary>
        public string Remark { get { return remark; } set { remark = value; } }

        private int state = 1;


        public int State { get { return state; } set { state = value; } }

        private int accessLevel = 1;

        internal int AccessLevel { get { return accessLevel; } set { accessLevel = value; } }

        private DateTime validFrom;

        /// <summary>
        /// Profile is valid from.
        /// </summary>
        public DateTime ValidFrom { get { return validFrom; } set { validFrom = value; } }

        private DateTime validTo;

        /// <summary>
        /// Profile is valid to.
        /// </summary>
        public DateTime ValidTo { get { return validTo; } set { validTo = value; } }

        private int organization = -1;

        /// <summary>
        /// To which organization this profile is added.
        /// </summary>
        public int Organization { get { return organization; } set { organization = value; } }

        private int department = -1;

        /// <summary>
        /// To which department this profile is added, in the organization.
        /// </summary>
        public int Department { get { return department; } set { department = value; } }

        /// <summary>
        /// InternalId, in database.
        /// </summary>
        public int InternalId { get { return internalId; } }

        /// <summary>
        /// Constructs a new instance of the EvvirenPerson class.
        /// </summary>
        public EvvirenPerson()
        {
            internalId = -1;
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
            internalId = -1;
            Name = FirstName;
            this.LastName = LastName;
            Organization = OrganizationId;
            this.PersonType = PersonType;
            Department = DepartmentId;
        }

        private int includedObjects;

        private IList<EvvirenCardCode> cards = new List<EvvirenCardCode>();

        private IList<EvvirenPersonalField> personalFields = new List<EvvirenPersonalField>();

        private IList<EvvirenPersonShare> personShares = new List<EvvirenPersonShare>();

        private Image image = null;

        private Image imageThumb = null;

        /// <summary>
        /// Image of the profile.
        /// </summary>
        public Image Image { get { return image; } set { image = value; ImageUpdated = true; } }

        /// <summary>
        /// Thumbnail-image of the profile.
        /// </summary>
        public Image ImageThumb { get { return imageThumb; } }

        /// <summary>
        /// Shares of the profile.
        /// </summary>
        public IList<EvvirenPersonShare> PersonShares { get { return personShares; } }

        /// <summary>
        /// Cards of the profile.
        /// </summary>
        public IList<EvvirenCardCode> Cards { get { return cards; } }

        /// <summary>
        /// Personal fields of the profile.
        /// </summary>
        public IList<EvvirenPersonalField> PersonalFields { get { return personalFields; } }

        private bool imageUpdated = false;

        /// <summary>
        /// Is the image updated, does it have a new image to be pushed to the database.
        /// </summary>
        public bool ImageUpdated { get { return imageUpdated; } set { imageUpdated = value; } }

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
            PersonRecord s = new PersonRecord(Name, LastName, null, PersonType, 100, internalId);
            {
                s.otpdg_organization = Organization;
                s.otpdg_department = Department;
            }
            {
                s.otpdg_data_type = EvvirenRecord.RecordOperation.behaveAsInput;
                s.otpdg_EXT_ID = ExternalID;
                s.otpdg_start_date = ValidFrom;
                s.otpdg_stop_date = ValidTo;
                s.otpdg_address = Address;
                s.otpdg_email = Email;
                s.Category = Category;
                s.otpdg_vip = VIP;
                s.otpdg_phoneHome = PhoneHome;
                s.otpdg_phoneMobile = PhoneMobile;
                s.otpdg_phoneOffice = PhoneOffice;
                s.otpdg_PIN = pin;
                s.otpdg_remarks = Remark;
                s.otpdg_status = State;
                s.AccessLevel = AccessLevel;
            }
            {
                s.otpdg_start_date = ValidFrom;
            }
            {
                s.otpdg_stop_date = ValidTo;
            }
            foreach (EvvirenCardCode card in cards)
            {
                CardCodeRecord c = card.ToRecord();
                s.addObjToList(c);
            }
            foreach (EvvirenPersonalField pField in personalFields)
            {
                PersonalFieldRecord f = pField.ToRecord();
                s.addObjToList(f);
            }
            foreach (EvvirenPersonShare pShare in personShares)
            {
                PersonShareRecord sh = pShare.ToRecord();
                s.addObjToList(sh);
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
            cards.Add(Card);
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
            return (includedObjects & (int)obj) == (int)obj;
        }
    }

    /// <summary>
    /// List of persons
    /// </summary>
    public class EvvirenPersons : List<IEvvirenPerson>
    {
        private int requestId;

        internal EvvirenPersons(int requestId)
        {
            this.requestId = requestId;
        }

        internal void AddPersonIfMatch(object s, ref PersonRecord prs)
        {
            if (prs.RequestId == this.requestId)
            {
                EvvirenPerson p = new EvvirenPerson(prs);
                this.Add(p);
            }
        }
    }
}
