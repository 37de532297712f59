// Stand-in for the Evviren server: the person registry (persons, cards, personal fields, shares, access,
// organizations, departments, person types and the person change subscription).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AlneVik;

namespace EvvirenServer
{
    public partial class Server
    {
        private const string PersonEvents = "persons";

        private void HandleRegistry(Client client, EvvirenMessage request)
        {
            EvvirenResponse.ResponseStatus status = EvvirenResponse.ResponseStatus.Ok;
            bool query = false;
            List<EvvirenMessage> answers = new List<EvvirenMessage>();
            if (request is PersonRecord)
            {
                PersonRecord person = (PersonRecord)request;
                if (person.otpdg_data_type == EvvirenRecord.RecordOperation.OTPDG_DATATYPE_RETRIEVE)
                {
                    Person found = FindPerson(person);
                    if (found != null)
                        answers.Add(WithPhoto(ToRecord(found), found, person.otpdg_object_mask));
                    status = EvvirenResponse.ResponseStatus.Done;
                }
                else
                    status = UpdatePerson(person);
            }
            else if (request is CardCodeRecord)
                status = UpdateCard((CardCodeRecord)request);
            else if (request is PersonShareRecord)
                status = UpdateShare((PersonShareRecord)request);
            else if (request is PersonalFieldQueryRecord)
            {
                PersonalFieldQueryRecord fields = (PersonalFieldQueryRecord)request;
                if (fields.otpdg_data_type == EvvirenRecord.RecordOperation.behaveAsQuery)
                {
                    query = true;
                    answers.AddRange(data.Persons.Where(x => Matches(x, fields)).Select(ToRecord));
                }
                else
                    status = UpdateFields(fields);
            }
            else if (request is RequestBatch)
            {
                query = true;
                int index = 0;
                for (EvvirenRecord info; (info = ((RequestBatch)request).ReadInfoObject(ref index)) != null;)
                    answers.AddRange(Find(info));
            }
            else if (request is PersonAccessRequest)
            {
                PersonAccessRequest access = (PersonAccessRequest)request;
                if (access.Operation == PersonAccessRequest.AccessOperation.OTPDG_DATATYPE_RETRIEVE)
                {
                    query = true;
                    Person found = data.Persons.FirstOrDefault(x => x.ExternalId == access.ExternalId);
                    if (found == null)
                        status = EvvirenResponse.ResponseStatus.Nak;
                    else
                        answers.Add(ToAccessRecord(found, access.UnitId));
                }
                else
                    status = UpdateAccess(access);
            }
            else if (request is SubscriptionRequest)
                Subscribe(client, (SubscriptionRequest)request);

            if (query && status == EvvirenResponse.ResponseStatus.Ok)
                client.Send(new EvvirenResponse(status) { RequestId = request.RequestId });
            foreach (EvvirenMessage answer in answers)
            {
                answer.RequestId = request.RequestId;
                client.Send(answer);
            }
            if (query && status == EvvirenResponse.ResponseStatus.Ok)
                status = EvvirenResponse.ResponseStatus.Done;
            client.Send(new EvvirenResponse(status) { RequestId = request.RequestId });
        }

        private static EvvirenResponse.ResponseStatus Refused(EvvirenPersonRegistry.ErrorCodes error)
        {
            return (EvvirenResponse.ResponseStatus)error;
        }

        /// <summary>
        /// The person of <paramref name="record"/>: by its external id, or by its internal id when it has none.
        /// </summary>
        private Person FindPerson(PersonRecord record)
        {
            return data.Persons.FirstOrDefault(x => string.IsNullOrEmpty(record.otpdg_EXT_ID) ? x.Id == record.Id : x.ExternalId == record.otpdg_EXT_ID);
        }

        private EvvirenResponse.ResponseStatus UpdatePerson(PersonRecord record)
        {
            Person person = FindPerson(record);
            if (record.otpdg_data_type == EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE || record.otpdg_data_type == EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE)
            {
                if (person == null)
                    return Refused(EvvirenPersonRegistry.ErrorCodes.NAK);
                data.Persons.Remove(person);
                Changed(person);
                return EvvirenResponse.ResponseStatus.Ok;
            }
            if ((record.otpdg_organization != -1 && !data.Organizations.Any(x => x.Id == record.otpdg_organization)) || (record.PersonType != -1 && !data.PersonTypes.Any(x => x.Id == record.PersonType)))
                return Refused(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange);
            if (person == null)
            {
                person = new Person { Id = data.Persons.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1, ExternalId = record.otpdg_EXT_ID };
                data.Persons.Add(person);
            }
            person.FirstName = record.Name;
            person.LastName = record.LastName;
            person.Address = record.otpdg_address;
            person.Email = record.otpdg_email;
            person.PhoneHome = record.otpdg_phoneHome;
            person.PhoneMobile = record.otpdg_phoneMobile;
            person.PhoneOffice = record.otpdg_phoneOffice;
            person.Pin = record.otpdg_PIN;
            person.Remark = record.otpdg_remarks;
            person.Organization = record.otpdg_organization;
            person.Department = record.otpdg_department;
            person.PersonType = record.PersonType;
            person.State = record.otpdg_status;
            person.Vip = record.otpdg_vip;
            person.ValidFrom = record.otpdg_start_date;
            person.ValidTo = record.otpdg_stop_date;
            int index = 0;
            for (CardCodeRecord card; (card = record.ReadCard(ref index)) != null;)
            {
                if (data.Persons.Any(x => x != person && x.Cards.Any(c => c.Code == card.CardCode)))
                    return Refused(EvvirenPersonRegistry.ErrorCodes.NotAllowed);
                person.Cards.RemoveAll(x => x.Code == card.CardCode);
                person.Cards.Add(new Card { Code = card.CardCode, State = card.State, Description = card.Description });
            }
            index = 0;
            for (PersonalFieldRecord field; (field = record.ReadPersonalField(ref index)) != null;)
                person.Fields[field.Id] = field.Text;
            index = 0;
            for (PersonShareRecord share; (share = record.ReadShare(ref index)) != null;)
                Share(person, share);
            if (record.HasObject(PersonRecord.PersonField.OTPDG_INCLUDEOBJECT_IMAGE))
                person.Photo = record.otpdg_photo;
            Changed(person);
            return EvvirenResponse.ResponseStatus.Ok;
        }

        private EvvirenResponse.ResponseStatus UpdateCard(CardCodeRecord record)
        {
            Person person = data.Persons.FirstOrDefault(x => string.IsNullOrEmpty(record.ExternalId) ? x.Cards.Any(c => c.Code == record.CardCode) : x.ExternalId == record.ExternalId);
            if (person == null)
                return Refused(EvvirenPersonRegistry.ErrorCodes.NAK);
            if (data.Persons.Any(x => x != person && x.Cards.Any(c => c.Code == record.CardCode)))
                return Refused(EvvirenPersonRegistry.ErrorCodes.NotAllowed);
            person.Cards.RemoveAll(x => x.Code == record.CardCode);
            if (record.otpdg_data_type != EvvirenRecord.RecordOperation.OTPDG_DATATYPE_DELETE && record.otpdg_data_type != EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE)
                person.Cards.Add(new Card { Code = record.CardCode, State = record.State, Description = record.Description });
            Changed(person);
            return EvvirenResponse.ResponseStatus.Ok;
        }

        private EvvirenResponse.ResponseStatus UpdateShare(PersonShareRecord record)
        {
            Person person = data.Persons.FirstOrDefault(x => x.ExternalId == record.ExternalId);
            if (person == null)
                return Refused(EvvirenPersonRegistry.ErrorCodes.NAK);
            if (!data.Organizations.Any(x => x.Id == record.OrganizationId))
                return Refused(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange);
            if (record.otpdg_data_type == EvvirenRecord.RecordOperation.OTPDG_DATATYPE_REMOVE)
                person.Shares.RemoveAll(x => x.ParentId == record.OrganizationId);
            else
                Share(person, record);
            Changed(person);
            return EvvirenResponse.ResponseStatus.Ok;
        }

        private static void Share(Person person, PersonShareRecord record)
        {
            person.Shares.RemoveAll(x => x.ParentId == record.OrganizationId);
            person.Shares.Add(new NamedItem { ParentId = record.OrganizationId, UnitId = record.DepartmentId, Code = record.PersonType });
        }

        private EvvirenResponse.ResponseStatus UpdateFields(PersonalFieldQueryRecord record)
        {
            Person person = data.Persons.FirstOrDefault(x => x.ExternalId == record.ExternalId);
            if (person == null)
                return Refused(EvvirenPersonRegistry.ErrorCodes.NAK);
            int index = 0;
            for (PersonalFieldRecord field; (field = record.ReadField(ref index)) != null;)
            {
                if (field.Id < (int)PersonalField.ExtraField_first || field.Id > (int)PersonalField.ExtraField_last)
                    return Refused(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange);
                person.Fields[field.Id] = field.Text;
            }
            Changed(person);
            return EvvirenResponse.ResponseStatus.Ok;
        }

        private EvvirenResponse.ResponseStatus UpdateAccess(PersonAccessRequest request)
        {
            Person person = data.Persons.FirstOrDefault(x => x.ExternalId == request.ExternalId);
            if (person == null)
                return Refused(EvvirenPersonRegistry.ErrorCodes.NAK);
            int index = 0;
            for (StateRecord group; (group = request.ReadAccessGroup(ref index)) != null;)
            {
                if (!data.AccessGroups.Any(x => x.Id == group.Id && x.UnitId == request.UnitId))
                    return Refused(EvvirenPersonRegistry.ErrorCodes.ParameterOutOfRange);
                person.Access.RemoveAll(x => x.UnitId == request.UnitId && x.AccessGroupId == group.Id);
                if (group.State == (StateRecord.RecordState)EvvirenPersonAccessGroupState.AddOrUpdate)
                    person.Access.Add(new Access { UnitId = request.UnitId, AccessGroupId = group.Id, ControlChannelId = group.Count, ValidFrom = group.Start, ValidTo = group.End });
            }
            Changed(person);
            return EvvirenResponse.ResponseStatus.Ok;
        }

        private void Subscribe(Client client, SubscriptionRequest request)
        {
            if (request.oid_InfoObj == SubscriptionRequest.SubscriptionMode.StopAccept)
            {
                client.Subscriptions.Remove(PersonEvents);
                return;
            }
            client.Subscriptions.Add(PersonEvents);
            if (request.oid_InfoObj == SubscriptionRequest.SubscriptionMode.AcceptPersonEventFrom)
            {
                foreach (Person person in data.Persons.Where(x => x.Modified >= request.otpdg_fromDate))
                    client.Send(new SubscriptionRequest(person.ExternalId, 0) { DateModified = person.Modified });
            }
        }

        private void Changed(Person person)
        {
            person.Modified = DateTime.Now;
            Publish(PersonEvents, new SubscriptionRequest(person.ExternalId, 0) { DateModified = person.Modified });
        }

        /// <summary>
        /// The records like <paramref name="info"/>: an id of 0 or -1 (or an empty text) matches anything, names take % and * as wildcards.
        /// </summary>
        private IEnumerable<EvvirenMessage> Find(EvvirenRecord info)
        {
            switch (info.this_type)
            {
                case EvvirenRecord.RecordKind.OTPDG_UTYPE_ORGANIZATION:
                    return data.Organizations.Select(x => new OrganizationRecord(x.Id, x.Name, null));
                case EvvirenRecord.RecordKind.OTPDG_UTYPE_DEPARTMENT:
                    return data.Departments.Where(x => info.otpdg_organization == -1 || x.ParentId == info.otpdg_organization).Select(x => new DepartmentRecord(x.ParentId, x.Id, -1, x.Name, null));
                case EvvirenRecord.RecordKind.OTPDG_UTYPE_PERSONT:
                    return data.PersonTypes.Where(x => info.otpdg_organization == -1 || x.ParentId == info.otpdg_organization).Select(x => new PersonTypeRecord(x.Id, x.ParentId, x.Name, null));
                case EvvirenRecord.RecordKind.OTPDG_UTYPE_DATABASE:
                    PersonRecord person = (PersonRecord)info;
                    return data.Persons.Where(x => Like(x.ExternalId, person.otpdg_EXT_ID) && Like(x.FirstName, person.Name) && Like(x.LastName, person.LastName)
                        && (person.otpdg_organization <= 0 || x.Organization == person.otpdg_organization) && (person.otpdg_department <= 0 || x.Department == person.otpdg_department)).Select(ToRecord);
                case EvvirenRecord.RecordKind.OTPDG_UTYPE_SEARCH:
                    PersonSearchRecord search = (PersonSearchRecord)info;
                    return data.Persons.Where(x => Like(x.ExternalId, search.ExternalId) && Like(x.FirstName, search.Name) && Like(x.LastName, search.LastName)
                        && (search.otpdg_organization <= 0 || x.Organization == search.otpdg_organization) && (search.otpdg_department <= 0 || x.Department == search.otpdg_department)
                        && Compare(x.ValidFrom.CompareTo(search.StartDate), (QueryOption)search.StartMode) && Compare(x.ValidTo.CompareTo(search.EndDate), (QueryOption)search.EndMode)
                        && (string.IsNullOrEmpty(search.identity) || x.Cards.Any(c => c.Code == search.identity))).Select(ToRecord);
                default:
                    return Enumerable.Empty<EvvirenMessage>();
            }
        }

        private static bool Like(string value, string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
                return true;
            string regex = "^" + Regex.Escape(pattern.ToUpperInvariant()).Replace("%", ".*").Replace("\\*", ".*") + "$";
            return Regex.IsMatch((value ?? "").ToUpperInvariant(), regex);
        }

        /// <summary>
        /// Whether a comparison result (-1, 0, 1) satisfies <paramref name="option"/>; Query_None always does.
        /// </summary>
        private static bool Compare(int comparison, QueryOption option)
        {
            switch (option)
            {
                case QueryOption.Query_EQ: return comparison == 0;
                case QueryOption.Query_NE: return comparison != 0;
                case QueryOption.Query_GT: return comparison > 0;
                case QueryOption.Query_GE: return comparison >= 0;
                case QueryOption.Query_LT: return comparison < 0;
                case QueryOption.Query_LE: return comparison <= 0;
                default: return true;
            }
        }

        /// <summary>
        /// Whether the personal fields of <paramref name="person"/> match the criteria (all for AND, any for OR).
        /// </summary>
        private static bool Matches(Person person, PersonalFieldQueryRecord query)
        {
            List<bool> results = new List<bool>();
            int index = 0;
            for (PersonalFieldRecord criterion; (criterion = query.ReadField(ref index)) != null;)
            {
                string value;
                person.Fields.TryGetValue(criterion.Id, out value);
                value = (value ?? "").ToUpperInvariant();
                QueryOption option = (QueryOption)criterion.QueryMode;
                if (option == QueryOption.Query_LIKE || option == QueryOption.Query_NOTLIKE)
                    results.Add(Like(value, criterion.otpdg_charvalue) == (option == QueryOption.Query_LIKE));
                else
                    results.Add(Compare(string.CompareOrdinal(value, criterion.otpdg_charvalue), option));
            }
            return query.OperationType == (int)QueryOperationType.QueryType_AND ? results.All(x => x) : results.Any(x => x);
        }

        private static PersonRecord ToRecord(Person person)
        {
            PersonRecord record = new PersonRecord(person.FirstName, person.LastName, person.Address, person.PersonType, 100, person.Id);
            record.otpdg_EXT_ID = person.ExternalId;
            record.otpdg_email = person.Email;
            record.otpdg_phoneHome = person.PhoneHome;
            record.otpdg_phoneMobile = person.PhoneMobile;
            record.otpdg_phoneOffice = person.PhoneOffice;
            record.otpdg_PIN = person.Pin;
            record.otpdg_remarks = person.Remark;
            record.otpdg_organization = person.Organization;
            record.otpdg_department = person.Department;
            record.otpdg_status = person.State;
            record.otpdg_vip = person.Vip;
            record.otpdg_start_date = person.ValidFrom;
            record.otpdg_stop_date = person.ValidTo;
            record.selectObject(PersonRecord.PersonField.OTPDG_INCLUDEOBJECT_PERSON);
            foreach (Card card in person.Cards)
                record.addObjToList(new CardCodeRecord(card.Code, card.State, person.Id, card.Description));
            foreach (KeyValuePair<int, string> field in person.Fields)
                record.addObjToList(new PersonalFieldRecord(field.Key, field.Key.ToString(), 0, "", person.Organization, person.Department, 0) { Text = field.Value });
            foreach (NamedItem share in person.Shares)
                record.addObjToList(new PersonShareRecord(-1, share.ParentId, share.UnitId, share.Code) { ExternalId = person.ExternalId });
            return record;
        }

        /// <summary>
        /// Adds the photo of <paramref name="person"/> and a thumbnail of at most 50x50 to <paramref name="record"/> when <paramref name="mask"/> asks for the picture or its thumbnail.
        /// </summary>
        private static PersonRecord WithPhoto(PersonRecord record, Person person, int mask)
        {
            if (person.Photo == null || (mask & (int)(EvvirenPerson.PersonObjects.PersonObj_Picture | EvvirenPerson.PersonObjects.PersonObj_PictureThumb)) == 0)
                return record;
            record.otpdg_photo = person.Photo;
            using (Image photo = Image.FromStream(new MemoryStream(person.Photo)))
            {
                double scale = Math.Min(1, Math.Min(50.0 / photo.Width, 50.0 / photo.Height));
                using (Image thumb = photo.GetThumbnailImage(Math.Max(1, (int)(photo.Width * scale)), Math.Max(1, (int)(photo.Height * scale)), null, IntPtr.Zero))
                using (MemoryStream stream = new MemoryStream())
                {
                    thumb.Save(stream, ImageFormat.Jpeg);
                    record.Thumbnail = stream.ToArray();
                }
            }
            record.selectObject(PersonRecord.PersonField.OTPDG_INCLUDEOBJECT_IMAGE);
            return record;
        }

        private static PersonAccessRequest ToAccessRecord(Person person, int unitId)
        {
            PersonAccessRequest record = new PersonAccessRequest(person.ExternalId);
            record.UnitId = unitId;
            record.Operation = PersonAccessRequest.AccessOperation.OTPDG_DATATYPE_RETRIEVE;
            int index = 0;
            foreach (Access access in person.Access.Where(x => x.UnitId == unitId))
            {
                StateRecord group = new StateRecord();
                group.Id = access.AccessGroupId;
                group.Mode = (StateRecord.RecordMode)EvvirenPersonAccessGroupType.Personal;
                group.Count = access.ControlChannelId;
                group.Start = access.ValidFrom;
                group.End = access.ValidTo;
                group.Flags = index++;
                record._otpdg_pfeAdd(group);
            }
            return record;
        }
    }
}
