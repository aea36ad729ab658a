using System;
using System.Runtime.CompilerServices;

namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    /// <summary>
    /// A pet placed in a room: its ids, owner, type, energy, saddle and riding, plant growth and
    /// breeding, and where its record stands against the database.
    /// </summary>
    public partial class GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP
    {
        public int NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL;
        public int FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG;
        public int MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
        public int LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK;
        public int GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;
        public int KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE;
        public int FPKPMMGEGBIGFDOKCBOMCEMGOGGLIDLOHHHG;
        public int Experience;
        public double CreationStamp;
        public string PlantState;
        public string Look;
        public string OwnerName;
        public bool CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN;
        public bool IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB;
        public bool HOHBCOMLKOJIKBLGCAEGEEDFHDNOBCGPBJJI;
        public AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK;

        /// <summary>Experience thresholds, ascending: the level is the index of the first one still above the experience, plus one.</summary>
        private static readonly int[] ExperienceLevels = { 100, 200, 400, 600, 1000, 1300, 1800, 2400, 3200, 4300, 7200, 8500, 10100, 13300, 17500, 23000, 51900, 75000, 128000, 150000 };

        /// <summary>Monster plants are pets of type 16.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ()
        {
            return GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == 16;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LOOOPGEBPJCPDCIFKDJDLAFDCLAGAHHPECJB()
        {
            for (int level = 0; level < ExperienceLevels.Length; level++)
            {
                if (Experience < ExperienceLevels[level])
                {
                    return level + 1;
                }
            }
            return ExperienceLevels.Length;
        }

        /// <summary>A plant grows one stage every eight hours; grown plants report 7.</summary>
        public int DAOHEKAKOJDKLFCMLLFGCHGMKMBKMDIEHBGK
        {
            get
            {
                int growth = Math.Max(1, Convert.ToInt32((Quantum.QuantumEnvironment.GetUnixTimestamp() - CreationStamp) / 172800d * 6d));
                return growth >= 6 || PlantState == "std" ? 7 : growth;
            }
        }

        /// <summary>"rip" for a dead plant, "grw" and its stage while growing, "std" when grown.</summary>
        public string HICGFOIJCAPGOHPKJCBAOHMPBLLEKACCMPBM
        {
            get
            {
                if (PlantState == "rip")
                {
                    return "rip";
                }
                int growth = Math.Max(1, Convert.ToInt32((Quantum.QuantumEnvironment.GetUnixTimestamp() - CreationStamp) / 172800d * 6d));
                return growth < 6 && PlantState != "std" ? "grw" + growth : "std";
            }
        }

        /// <summary>A plant breeds only once grown; any pet only while breeding is not blocked.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KJFMJPFBPPJFFCAHKBGLICFMAIOJEECCFKLP()
        {
            if (HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ() && PlantState != "std")
            {
                return false;
            }
            return !IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN()
        {
            return OwnerName;
        }

        /// <summary>A respect: a plant is watered back to full energy, any other pet gains experience.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPDJPLMKMGGDDMKHJHMHLHPINAMEGAGPIPMG()
        {
            if (HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ())
            {
                if (PlantState == "rip")
                {
                    return;
                }
                KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE = 110;
            }
            else if (Experience <= 150000)
            {
                Experience = Math.Min(150000, Experience + 5);
            }
            GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.NeedsUpdate;
        }

        /// <summary>Adds experience (a jump over an obstacle), up to the same 150000 a respect stops at.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddExperience(int amount)
        {
            Experience = Math.Min(150000, Experience + amount);
            GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.NeedsUpdate;
        }

        /// <summary>Adds or (two times in three) spends a random amount of energy up to the given bound.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void COGOACGMMECPBNHJIDAFCDJLJIIGPDJAMFDD(bool add, int maxRandom)
        {
            int amount = Quantum.QuantumEnvironment.GetRandomNumber(1, maxRandom);
            int before = KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE;
            int maxEnergy = 10 * LOOOPGEBPJCPDCIFKDJDLAFDCLAGAHHPECJB() + 100;
            if (add)
            {
                KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE = Math.Min(maxEnergy, KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE + amount);
            }
            else if (Quantum.QuantumEnvironment.GetRandomNumber(1, 3) != 3)
            {
                KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE = Math.Max(0, KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE - amount);
            }
            if (before != KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE)
            {
                GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.NeedsUpdate;
            }
        }
    }
}
