/*
 * Holds one pet's stored state and the rules that change it over time: respect, experience, energy
 * and, for type 16 monster plants, growth and death. Mutating methods edit the public fields and
 * then move DBState to NeedsUpdate, unless the pet is still NeedsInsert, so the persistence step
 * that reads DBState knows what to write. Room-facing changes are broadcast through the Room
 * property, which resolves RoomId through the room manager each time it is read. Level, MaxEnergy,
 * Age and the growth properties are computed on every read from Experience, CreationStamp and the
 * current Unix timestamp.
 */
using System;
using Quantum.Communication.Packets.Outgoing.Pets;
using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;

namespace Quantum.HabboHotel.Pets
{
    public class Pet
    {
        public int PetId;
        public int Type;
        public int VirtualId;
        public int X;
        public int Y;
        public double Z;
        public int OwnerId;
        public int RoomId;
        public double CreationStamp;
        /// <summary>
        /// Starts as Updated in the constructor, so nothing is queued for saving until a method
        /// records a change.
        /// </summary>
        public PetDatabaseUpdateState DBState;
        public int Saddle;
        public int AnyoneCanRide;
        public string Color;
        public int HairDye;
        public int PetHair;
        public int Experience;
        public bool PlacedInRoom;
        public int Energy;
        public string Name;
        public int Nutrition;
        public string Race;
        public int Respect;
        public string Accessories;
        public string PlantState;
        /// <summary>
        /// Unix time in seconds after which GrowthState reports "rip".
        /// </summary>
        public int PlantDeathStamp;
        public bool BreedingBlocked;
        public bool PublicBreeding;

        /// <summary>
        /// Level thresholds in ascending order; Level returns the index of the first entry still
        /// above Experience, plus one.
        /// </summary>
        public static readonly int[] ExperienceLevels = { 100, 200, 400, 600, 1000, 1300, 1800, 2400, 3200, 4300, 7200, 8500, 10100, 13300, 17500, 23000, 51900, 75000, 128000, 150000 };

        public Pet(int petId, int ownerId, int roomId, string name, int type, string race, string color, int experience, int energy, int nutrition, int respect, double creationStamp, int x, int y, double z, int saddle, int anyoneCanRide, int petHair, int hairDye, string accessories, int plantDeathStamp, string plantState, bool breedingBlocked, bool publicBreeding)
        {
            PetId = petId;
            OwnerId = ownerId;
            RoomId = roomId;
            Name = name;
            Type = type;
            Race = race;
            Color = color;
            Experience = experience;
            Energy = energy;
            Nutrition = nutrition;
            Respect = respect;
            CreationStamp = creationStamp;
            X = x;
            Y = y;
            Z = z;
            // A new instance never starts placed in a room.
            PlacedInRoom = false;
            DBState = PetDatabaseUpdateState.Updated;
            Saddle = saddle;
            AnyoneCanRide = anyoneCanRide;
            HairDye = hairDye;
            PetHair = petHair;
            Accessories = accessories;
            PlantDeathStamp = plantDeathStamp;
            PlantState = plantState;
            PublicBreeding = publicBreeding;
            BreedingBlocked = breedingBlocked;
        }

        /// <summary>
        /// Monster plants that are not dead get full energy and a new death deadline, but no
        /// respect or experience. Other pets gain respect, some nutrition and 5 experience.
        /// </summary>
        public void OnRespect()
        {
            if (IsMonsterPlant())
            {
                if (PlantState == "rip")
                    return;

                Energy = 110;
                Room.SendPacket(new PetInformationUpdateComposer(this), false);

                // Growing plants get 129600 seconds (36 hours) until death; grown plants get
                // 259200 seconds (72 hours).
                if (PlantState.Contains("grw"))
                    PlantDeathStamp = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp() + 129600d);
                else
                    PlantDeathStamp = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp() + 259200d);

                // NeedsInsert is kept so a pet that has never been saved is still inserted rather
                // than updated.
                if (DBState != PetDatabaseUpdateState.NeedsInsert)
                    DBState = PetDatabaseUpdateState.NeedsUpdate;
                return;
            }

            Respect++;
            if (Nutrition < 100)
                Nutrition += 20;

            Room.SendPacket(new PetInformationUpdateComposer(this), false);

            if (DBState != PetDatabaseUpdateState.NeedsInsert)
                DBState = PetDatabaseUpdateState.NeedsUpdate;

            // Experience is skipped only once it is above the 150000 cap.
            if (Experience > 150000)
                return;

            AddExperience(5);
        }

        /// <summary>
        /// Returns false and changes nothing unless the pet is a plant whose PlantState is "rip".
        /// On success the plant is grown ("std") and has 72 hours to live.
        /// </summary>
        public bool RevivePlant()
        {
            if (Type != 16)
                return false;

            if (PlantState != "rip")
                return false;

            Energy = 110;
            PlantDeathStamp = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp() + 259200d);
            PlantState = "std";

            if (DBState != PetDatabaseUpdateState.NeedsInsert)
                DBState = PetDatabaseUpdateState.NeedsUpdate;

            return true;
        }

        /// <summary>
        /// Sends the experience packet to the room when there is one. It adds a level-up chat line
        /// and an owner notice only if Level changed.
        /// </summary>
        public void AddExperience(int amount)
        {
            int oldLevel = Level;
            Experience += amount;

            // Experience is clamped to 150000 here and the method returns before any level check.
            if (Experience > 150000)
            {
                Experience = 150000;
                if (Room != null)
                    Room.SendPacket(new AddExperiencePointsComposer(PetId, VirtualId, amount), false);
                return;
            }

            if (DBState != PetDatabaseUpdateState.NeedsInsert)
                DBState = PetDatabaseUpdateState.NeedsUpdate;

            if (Room == null)
                return;

            Room.SendPacket(new AddExperiencePointsComposer(PetId, VirtualId, amount), false);

            if (oldLevel == Level)
                return;

            Room.SendPacket(new ChatComposer(VirtualId, "*Subí a nivel " + Level + " *", 0, 0), false);

            GameClient owner = QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(OwnerId);
            if (owner == null)
                return;

            owner.SendPacket(new PetLevelUpComposer(this));
        }

        /// <summary>
        /// Adding energy raises it by a random amount, capped at MaxEnergy. Removing energy happens
        /// only when a second roll from 1 to 3 does not give 3, and it stops at zero.
        /// </summary>
        public void PetEnergy(bool add, int maxRandom = 7)
        {
            int randomUsage = QuantumEnvironment.GetRandomNumber(1, maxRandom);
            int oldEnergy = Energy;

            if (add)
            {
                // Example: Energy 138 and MaxEnergy 140 (level 4) with a roll of 5 gives a gain of
                // 2, which lands exactly on 140.
                if (Energy + randomUsage >= MaxEnergy)
                    randomUsage = MaxEnergy - Energy;

                Energy += randomUsage;
            }
            else if (QuantumEnvironment.GetRandomNumber(1, 3) != 3)
            {
                if (Energy - randomUsage >= 0)
                    Energy -= randomUsage;
                else
                    Energy = 0;
            }

            // A save is marked only when the energy actually changed, so a gain that is capped to
            // zero or a skipped loss does not trigger one.
            if (DBState == PetDatabaseUpdateState.NeedsInsert || oldEnergy == Energy)
                return;

            DBState = PetDatabaseUpdateState.NeedsUpdate;
        }

        /// <summary>
        /// Null when RoomId is not positive; otherwise whatever TryGetRoom supplies, which can be
        /// null if the room is not loaded.
        /// </summary>
        public Room Room
        {
            get
            {
                if (!IsInRoom)
                    return null;

                Room room;
                QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(RoomId, out room);
                return room;
            }
        }

        public bool IsInRoom
        {
            get { return RoomId > 0; }
        }

        /// <summary>
        /// Example: Experience 450 passes 100, 200 and 400, then falls below 600 at index 3, so it
        /// is level 4. At 150000 no threshold is higher, so it is level 20.
        /// </summary>
        public int Level
        {
            get
            {
                for (int level = 0; level < ExperienceLevels.Length; level++)
                {
                    if (Experience < ExperienceLevels[level])
                        return level + 1;
                }

                return ExperienceLevels.Length;
            }
        }

        public int ExperienceGoal
        {
            // The threshold for the next level, e.g. 600 at level 4.
            get { return ExperienceLevels[Level - 1]; }
        }

        public int MaxEnergy
        {
            // Level 1 gives 110; each level adds 10.
            get { return 10 * Level + 100; }
        }

        public int MaxNutrition
        {
            get { return 100; }
        }

        public int Age
        {
            // Whole days since creation, rounded down; 200000 seconds gives 2.
            get { return Convert.ToInt32(Math.Floor((QuantumEnvironment.GetUnixTimestamp() - CreationStamp) / 86400d)); }
        }

        /// <summary>
        /// A stored "rip" or a death stamp in the past both report "rip". Otherwise the stage rises
        /// by one every 28800 seconds across 172800 seconds (two days), using Convert.ToInt32
        /// rounding with a minimum of 1. For example, 86400 seconds gives "grw3" unless PlantState
        /// is already "std".
        /// </summary>
        public string GrowthState
        {
            get
            {
                if (PlantState == "rip")
                    return "rip";

                if (PlantDeathStamp < QuantumEnvironment.GetUnixTimestamp())
                    return "rip";

                int growth = Math.Max(1, Convert.ToInt32((QuantumEnvironment.GetUnixTimestamp() - CreationStamp) / 172800d * 6d));
                if (growth < 6 && PlantState != "std")
                    return "grw" + growth;

                return "std";
            }
        }

        /// <summary>
        /// Uses the same growth calculation as GrowthState, but reports 7 once the plant is fully
        /// grown or PlantState is "std", and ignores death.
        /// </summary>
        public int GrowthLevel
        {
            get
            {
                int growth = Math.Max(1, Convert.ToInt32((QuantumEnvironment.GetUnixTimestamp() - CreationStamp) / 172800d * 6d));
                if (growth >= 6)
                    return 7;

                if (PlantState == "std")
                    return 7;

                return growth;
            }
        }

        public int SecondsSinceCreation
        {
            // Math.Abs keeps the result non-negative even if CreationStamp is in the future.
            get { return Convert.ToInt32(Math.Abs(CreationStamp - QuantumEnvironment.GetUnixTimestamp())); }
        }

        public string Look
        {
            get
            {
                // Type 15 appends the generated horse parts in place of Accessories.
                return Type + " " + Race + " " + Color + " " + (Type != 15 ? Accessories : HorseLook);
            }
        }

        private string HorseLook
        {
            // Interleaves fixed part numbers with PetHair, HairDye and Saddle in a fixed order.
            get { return string.Join(" ", new object[] { 3, 2, -1, PetHair, 3, HairDye, PetHair, 4, Saddle, 0 }); }
        }

        public string OwnerName
        {
            get { return QuantumEnvironment.GetGame().GetClientManager().GetNameById(OwnerId); }
        }

        public bool IsMonsterPlant()
        {
            return Type == 16;
        }

        public bool CanBreed
        {
            // Plants can breed only when grown ("std"). For every pet, BreedingBlocked forbids
            // breeding.
            get
            {
                if (IsMonsterPlant() && PlantState != "std")
                    return false;

                return !BreedingBlocked;
            }
        }
    }
}
