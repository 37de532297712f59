using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EvnoTro.Tests
{
    public class AlneVikRecordTests
    {
        [Fact]
        public void RecordsOfEachFamilyLoadBackEqual()
        {
            var person = new PersonRecord("Åsa", "Öberg", null, 2, 100, 7) { otpdg_EXT_ID = "ext-1", otpdg_PIN = "1234" };
            person.addObjToList(new CardCodeRecord("A1B2", 1, 7, "kort"));
            var batch = new RequestBatch(0);
            batch.add_info_object(person);
            var access = new PersonAccessRequest("ext-1") { UnitId = 3 };
            access._otpdg_pfeAdd(new StateRecord { Id = 5, Start = new DateTime(2026, 1, 1) });
            var records = new List<RecordFile>
            {
                new ModeRecord(2) { Kind = SerializedObject.ObjectKind.Attach, Text = "Evviren 1.0" }, new ContactRecord(1, 2) { Label = "Ärende" },
                person, batch, access, new EvvirenResponse(EvvirenResponse.ResponseStatus.Done),
                new ReservationRecord(4) { Identifier = "bokning-1" }, new EventSequenceRecord(5) { EventText = "händelse" },
                new VirtualSystemRecord(6, VirtualSystemRecord.EventSource.Remote) { Name = "ingång" }, new CardAccessEventRecord(7),
                new ControlChannelRecord(1, 2, "kanal"), new ExtendedKindRecord(Codes.ItemKind.ControlChannel, 0, 5), new CtlChannelItemRecord(1, 2, "styrkanal"), new EventItemRecord(1, 2, 3) { EventText = "larm" },
                new SettingsBlock(), new SettingRecord { Label = "x" }, new RawBlock { Data = new byte[] { 1, 2 } },
            };
            foreach (var record in records)
            {
                var bytes = record.Serialize();
                var loaded = RecordFile.Load(bytes);
                Assert.Equal(record.GetType(), loaded.GetType());
                Assert.Equal(bytes, loaded.Serialize());
            }
            var loadedBatch = (RequestBatch)RecordFile.Load(batch.Serialize());
            int index = 0;
            var loadedPerson = (PersonRecord)loadedBatch.ReadInfoObject(ref index);
            Assert.Equal("Åsa", loadedPerson.Name);
            Assert.Equal("Öberg", loadedPerson.LastName);
            index = 0;
            Assert.Equal("A1B2", loadedPerson.ReadCard(ref index).CardCode);
            Assert.Null(loadedPerson.ReadCard(ref index));
            var clone = (PersonRecord)loadedPerson.Clone();
            clone.Name = "Eva";
            Assert.Equal("Åsa", loadedPerson.Name);
            Assert.True(new AlneVik.EvvirenPerson(new PersonRecord("Åsa", "Öberg", null, 2, 100, 7) { otpdg_object_mask = -1 }).HasObject(AlneVik.EvvirenPerson.PersonObjects.PersonObj_All));
            Assert.Equal(Codes.ItemKind.ControlChannel, ((TimestampedRecord)RecordFile.Load(new TimestampedRecord(Codes.ItemKind.ControlChannel, 1, 2, "kanal").Serialize())).ItemKind);
            Assert.Equal(Codes.ItemKind.ControlChannel, ((IndexRangeRecord)RecordFile.Load(new IndexRangeRecord(Codes.ItemKind.ControlChannel, 1, 2, 3, 4).Serialize())).ItemKind);
        }

        [Fact]
        public void FramingCutsAStreamArrivingInPieces()
        {
            var sender = new LengthPrefixFilter();
            var first = new NamedRecord("Östra grind").Serialize();
            var second = new TimestampRecord(0) { Ticks = 42 }.Serialize();
            var stream = sender.Wrap(ref first).Concat(sender.Wrap(ref second)).ToArray();
            var receiver = new LengthPrefixFilter();
            var packets = new List<byte[]>();
            for (int i = 0; i < stream.Length; i += 5)
            {
                var piece = stream.Skip(i).Take(5).ToArray();
                receiver.Receive(ref piece, piece.Length);
                while (receiver.PacketCount > 0)
                    packets.Add(receiver.TakePacket());
            }
            Assert.Equal(new[] { first, second }, packets);
            Assert.Equal("Östra grind", ((NamedRecord)RecordFile.Load(packets[0])).Name);
        }
    }
}
