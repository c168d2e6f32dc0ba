/*
 * Tests the shelter setup records: `Campus`, `Shelter`, `Room`, `Bed` and `ChildAbsence`.
 * `ValidRecord` takes the list of existing records so it can check that a name is unique. A record
 * already in that list, with the same ID, must not clash with itself. Messages are compared
 * exactly, so their order and "\n" endings are part of the contract. The last test relies on each
 * type's own ordering through `List.Sort`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class ShelterTests
    {
        [Fact]
        public void CampusNameMustBeGivenAndUnused()
        {
            List<Campus> campuses = new List<Campus> { new Campus("North", true) { CampusID = 1 } };

            // The new campus keeps its default ID, so it does not match the listed campus with ID
            // 1 and the name counts as taken.
            Assert.Equal("'North' name is used for another campus.\n", new Campus("North", true).ValidRecord(campuses).Message);
            // The listed campus checked against a list holding itself passes, so the uniqueness
            // check skips a record with the same ID.
            Assert.True(campuses[0].ValidRecord(campuses).OK);
            // A name of only whitespace counts as missing, not as a distinct name.
            Assert.Equal("Campus must have a name.\n", new Campus(" ", true).ValidRecord(campuses).Message);
        }

        [Fact]
        public void ShelterNeedsUniqueNameCampusAndResidency()
        {
            List<Shelter> shelters = new List<Shelter> { new Shelter { ShelterID = 1, ShelterName = "Haven", CampusID = 1, Residential = true } };
            // A duplicate name, housing type 4, no campus and no residency flags should trip four
            // checks.
            Shelter shelter = new Shelter { ShelterName = "Haven", HousingTypeID = 4 };

            // Housing type 4 is rejected by the housing-type check, and the messages come in this
            // order.
            Assert.Equal("'Haven' name is used for another shelter.\n"
                + "Select housing type:  Shelter, Motel, or Private Residence.\n"
                + "Enter/select campus where shelter is located.\n"
                + "Crisis shelter must be residential and/or non-residential.\n", shelter.ValidRecord(shelters).Message);
            Assert.True(shelters[0].ValidRecord(shelters).OK);
            // With shelter type 2 and a campus set, only the missing name is reported, so neither
            // the housing-type nor the residency check applies to this shelter.
            Assert.Equal("Shelter must have a name.\n", new Shelter { CampusID = 1, ShelterTypeID = 2 }.ValidRecord(shelters).Message);
        }

        [Fact]
        public void RoomNeedsShelterUniqueNumberAndServicePeriod()
        {
            DateTime start = new DateTime(2026, 1, 1);
            // The constructor arguments are the shelter ID, then the begin and end service dates,
            // as the messages below show.
            List<Room> rooms = new List<Room> { new Room(1, start, null) { RoomID = 1, RoomNumber = "101" } };

            Room room = new Room(0, null, start) { RoomNumber = "101" };
            // Shelter ID 0 counts as unselected, and a missing begin date is reported even though
            // an end date is set.
            Assert.Equal("Select shelter to which the room belongs.\n'101' already exists.\nEnter the date the room was placed in service.\n",
                room.ValidRecord(rooms).Message);

            room = new Room(1, start, start) { RoomNumber = " " };
            // End equal to begin fails, so the end of service must be strictly later than the
            // begin.
            Assert.Equal("Must enter a unique room number.\nEnd service date must be later than the begin service date.", room.ValidRecord(rooms).Message);
            Assert.True(rooms[0].ValidRecord(rooms).OK);
        }

        [Fact]
        public void BedNeedsShelterUniqueDescriptionAndServicePeriod()
        {
            DateTime start = new DateTime(2026, 1, 1);
            List<Bed> beds = new List<Bed> { new Bed(1, start, null) { BedID = 1, Description = "A" } };

            // A bed with shelter ID 0 and no dates, reusing the listed description.
            Bed bed = new Bed(0, null, null) { Description = "A" };
            Assert.Equal("Select shelter to which the bed belongs.\n'A' already exists.\nEnter date the bed was placed in service.\n",
                bed.ValidRecord(beds).Message);

            bed = new Bed(1, start, start) { Description = "" };
            // An empty description is reported as a missing unique description.
            Assert.Equal("Must enter a unique bed description.\nEnd service date must be later than the begin service date.", bed.ValidRecord(beds).Message);
            Assert.True(beds[0].ValidRecord(beds).OK);
        }

        [Fact]
        public void RoomsBedsAndAbsencesSortByShelterThenNameOrByDate()
        {
            List<Room> rooms = new List<Room>
            {
                new Room(2, null, null) { RoomNumber = "A" },
                new Room(1, null, null) { RoomNumber = "B" },
                new Room(1, null, null) { RoomNumber = "A" },
            };
            rooms.Sort();
            // Sorting orders by `ShelterID` then `RoomNumber`; adding the int to the string builds
            // keys such as "1A".
            Assert.Equal(new[] { "1A", "1B", "2A" }, rooms.Select(r => r.ShelterID + r.RoomNumber));

            List<Bed> beds = new List<Bed>
            {
                new Bed(2, null, null) { Description = "a" },
                new Bed(1, null, null) { Description = "b" },
                new Bed(1, null, null) { Description = "a" },
            };
            beds.Sort();
            // Beds follow the same rule, ordering by shelter and then description.
            Assert.Equal(new[] { "1a", "1b", "2a" }, beds.Select(b => b.ShelterID + b.Description));

            List<ChildAbsence> absences = new List<ChildAbsence>
            {
                new ChildAbsence(new DateTime(2026, 3, 5), null),
                new ChildAbsence(new DateTime(2026, 3, 1), new DateTime(2026, 3, 2)),
            };
            // Absences sort by `DateOut`, so the earlier one moves ahead of the open-ended one.
            absences.Sort();
            Assert.Equal(new DateTime(2026, 3, 1), absences[0].DateOut);
        }
    }
}
