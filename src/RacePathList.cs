/*
 * Builds one fixed table of sixteen race paths. Each path pairs four riders and four mounts, taken
 * from the class-lettered tables in RiderList and MountList, with a length and three place
 * rewards. The static constructor calls Instantiate before any member is first used, so
 * racePathList is filled before anything reads it. Instantiate reuses the static riders and mounts
 * fields as scratch arrays and allocates fresh ones before each path, because RacePath keeps the
 * array it is given. The two private helpers write PlayerPrefs unlock flags in the key format that
 * RacePathSelectionManager reads.
 */
using System.Collections.Generic;
using UnityEngine;

static class RacePathList
{
    /// <summary>
    /// Position in this list equals each path's RacePathID, because Instantiate adds the paths in
    /// ID order 0 to 15. Callers index it by position; they do not search by ID.
    /// </summary>
    public static List<RacePath> racePathList;

    /// <summary>
    /// Position in racePathList of the path chosen to race. The selection screen writes it together
    /// with the PlayerPrefs key SelectedRacePathNo.
    /// </summary>
    public static int selectedRacePath;

    /// <summary>
    /// Scratch array used while building paths. It is replaced after each Add, because the RacePath
    /// just created now holds the old array.
    /// </summary>
    static RiderList.Rider[] riders;

    static MountList.Mount[] mounts;

    static bool isInstantiated = false;

    /// <summary>
    /// Runs once, before the first access to any member, so readers never see a null list. Calling
    /// the public Instantiate again later rebuilds the list from scratch and drops the existing
    /// RacePath objects.
    /// </summary>
    static RacePathList()
    {
        if (!isInstantiated)
        {
            Instantiate();
        }
    }

    /// <summary>
    /// Every index read here is 0 to 3, so each RiderList and MountList table used needs at least
    /// four entries. Otherwise an IndexOutOfRangeException is thrown during type initialization,
    /// and every later use of this class fails with TypeInitializationException.
    /// </summary>
    public static void Instantiate()
    {
        riders = new RiderList.Rider[4];
        racePathList = new List<RacePath>();
        mounts = new MountList.Mount[4];

        // Slot order sets opponent order. Slot 0 is shown as opponent 1 on the selection screen,
        // and there rider slot i is paired with mount slot i.
        riders[0] = RiderList.classARiderList[1];
        riders[1] = RiderList.classARiderList[3];
        riders[2] = RiderList.classARiderList[2];
        riders[3] = RiderList.classARiderList[0];

        mounts[0] = MountList.classAMountList[0];
        mounts[1] = MountList.classAMountList[1];
        mounts[2] = MountList.classAMountList[2];
        mounts[3] = MountList.classAMountList[3];

        // The arguments after the two arrays are the length, then the rewards for first, second
        // and third place. This path is 100 long and pays 1, 0 and 0.
        racePathList.Add(new RacePath(0, "Desert Rose", riders, mounts, 100f, 1, 0, 0));

        // Fresh arrays are needed before filling the next path. RacePath stores the array
        // reference, so writing into the old arrays would overwrite the riders and mounts of the
        // path just added.
        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classBRiderList[3];
        riders[1] = RiderList.classBRiderList[2];
        riders[2] = RiderList.classCRiderList[3];
        riders[3] = RiderList.classCRiderList[2];

        // One mount entry may fill several slots; each slot only references the shared MountList
        // object.
        mounts[0] = MountList.classAMountList[2];
        mounts[1] = MountList.classAMountList[2];
        mounts[2] = MountList.classAMountList[3];
        mounts[3] = MountList.classAMountList[3];

        racePathList.Add(new RacePath(1, "Desert Rose", riders, mounts, 100f, 2, 1, 0));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classCRiderList[1];
        riders[1] = RiderList.classCRiderList[0];
        riders[2] = RiderList.classCRiderList[2];
        riders[3] = RiderList.classCRiderList[3];

        mounts[0] = MountList.classBMountList[0];
        mounts[1] = MountList.classBMountList[1];
        mounts[2] = MountList.classBMountList[2];
        mounts[3] = MountList.classBMountList[1];

        racePathList.Add(new RacePath(2, "Hells Kitchen", riders, mounts, 100f, 4, 2, 1));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classCRiderList[3];
        riders[1] = RiderList.classCRiderList[2];
        riders[2] = RiderList.classDRiderList[3];
        riders[3] = RiderList.classDRiderList[2];

        mounts[0] = MountList.classCMountList[0];
        mounts[1] = MountList.classBMountList[2];
        mounts[2] = MountList.classBMountList[1];
        mounts[3] = MountList.classBMountList[3];

        racePathList.Add(new RacePath(3, "Hells Kitchen", riders, mounts, 100f, 10, 4, 2));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classBRiderList[1];
        riders[1] = RiderList.classBRiderList[3];
        riders[2] = RiderList.classBRiderList[2];
        riders[3] = RiderList.classBRiderList[0];

        mounts[0] = MountList.classCMountList[0];
        mounts[1] = MountList.classCMountList[1];
        mounts[2] = MountList.classCMountList[2];
        mounts[3] = MountList.classCMountList[3];

        racePathList.Add(new RacePath(4, "Fire Arena", riders, mounts, 200f, 100, 50, 25));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classCRiderList[3];
        riders[1] = RiderList.classCRiderList[2];
        riders[2] = RiderList.classDRiderList[3];
        riders[3] = RiderList.classDRiderList[2];

        mounts[0] = MountList.classCMountList[0];
        mounts[1] = MountList.classCMountList[1];
        mounts[2] = MountList.classCMountList[2];
        mounts[3] = MountList.classCMountList[3];

        racePathList.Add(new RacePath(5, "Fire Arena", riders, mounts, 200f, 200, 100, 50));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classDRiderList[1];
        riders[1] = RiderList.classDRiderList[0];
        riders[2] = RiderList.classDRiderList[2];
        riders[3] = RiderList.classDRiderList[3];

        mounts[0] = MountList.classDMountList[0];
        mounts[1] = MountList.classDMountList[1];
        mounts[2] = MountList.classDMountList[2];
        mounts[3] = MountList.classDMountList[3];

        racePathList.Add(new RacePath(6, "Highway to Hell", riders, mounts, 200f, 400, 200, 100));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classDRiderList[3];
        riders[1] = RiderList.classERiderList[2];
        riders[2] = RiderList.classDRiderList[3];
        riders[3] = RiderList.classERiderList[2];

        mounts[0] = MountList.classDMountList[0];
        mounts[1] = MountList.classDMountList[1];
        mounts[2] = MountList.classDMountList[2];
        mounts[3] = MountList.classEMountList[3];

        racePathList.Add(new RacePath(7, "Highway to Hell", riders, mounts, 200f, 1000, 400, 200));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classCRiderList[1];
        riders[1] = RiderList.classCRiderList[3];
        riders[2] = RiderList.classCRiderList[2];
        riders[3] = RiderList.classCRiderList[0];

        mounts[0] = MountList.classEMountList[0];
        mounts[1] = MountList.classEMountList[1];
        mounts[2] = MountList.classEMountList[2];
        mounts[3] = MountList.classEMountList[3];

        racePathList.Add(new RacePath(8, "Central City", riders, mounts, 500f, 10000, 5000, 1000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classDRiderList[3];
        riders[1] = RiderList.classERiderList[2];
        riders[2] = RiderList.classDRiderList[3];
        riders[3] = RiderList.classERiderList[2];

        mounts[0] = MountList.classEMountList[0];
        mounts[1] = MountList.classEMountList[1];
        mounts[2] = MountList.classEMountList[2];
        mounts[3] = MountList.classEMountList[3];

        racePathList.Add(new RacePath(9, "Central City", riders, mounts, 500f, 20000, 10000, 5000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classERiderList[1];
        riders[1] = RiderList.classERiderList[0];
        riders[2] = RiderList.classERiderList[2];
        riders[3] = RiderList.classERiderList[3];

        mounts[0] = MountList.classFMountList[0];
        mounts[1] = MountList.classFMountList[1];
        mounts[2] = MountList.classFMountList[2];
        mounts[3] = MountList.classFMountList[3];

        racePathList.Add(new RacePath(10, "Gotham", riders, mounts, 500f, 40000, 20000, 10000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classERiderList[3];
        riders[1] = RiderList.classFRiderList[2];
        riders[2] = RiderList.classERiderList[3];
        riders[3] = RiderList.classFRiderList[2];

        mounts[0] = MountList.classFMountList[0];
        mounts[1] = MountList.classFMountList[1];
        mounts[2] = MountList.classFMountList[2];
        mounts[3] = MountList.classGMountList[3];

        racePathList.Add(new RacePath(11, "Gotham", riders, mounts, 500f, 100000, 40000, 20000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classDRiderList[1];
        riders[1] = RiderList.classDRiderList[3];
        riders[2] = RiderList.classDRiderList[2];
        riders[3] = RiderList.classDRiderList[0];

        mounts[0] = MountList.classGMountList[0];
        mounts[1] = MountList.classGMountList[1];
        mounts[2] = MountList.classGMountList[2];
        mounts[3] = MountList.classGMountList[3];

        racePathList.Add(new RacePath(12, "Manhattan", riders, mounts, 500f, 1000000, 500000, 250000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classERiderList[3];
        riders[1] = RiderList.classFRiderList[2];
        riders[2] = RiderList.classERiderList[3];
        riders[3] = RiderList.classFRiderList[2];

        mounts[0] = MountList.classGMountList[0];
        mounts[1] = MountList.classGMountList[1];
        mounts[2] = MountList.classGMountList[2];
        mounts[3] = MountList.classGMountList[3];

        racePathList.Add(new RacePath(13, "Manhattan", riders, mounts, 500f, 2000000, 1000000, 500000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classFRiderList[1];
        riders[1] = RiderList.classFRiderList[0];
        riders[2] = RiderList.classFRiderList[2];
        riders[3] = RiderList.classFRiderList[3];

        mounts[0] = MountList.classGMountList[0];
        mounts[1] = MountList.classGMountList[1];
        mounts[2] = MountList.classHMountList[2];
        mounts[3] = MountList.classHMountList[3];

        racePathList.Add(new RacePath(14, "Neon Jungle", riders, mounts, 500f, 4000000, 2000000, 1000000));

        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        riders[0] = RiderList.classGRiderList[3];
        riders[1] = RiderList.classGRiderList[2];
        riders[2] = RiderList.classGRiderList[3];
        riders[3] = RiderList.classGRiderList[2];

        mounts[0] = MountList.classHMountList[0];
        mounts[1] = MountList.classHMountList[1];
        mounts[2] = MountList.classHMountList[2];
        mounts[3] = MountList.classHMountList[3];

        racePathList.Add(new RacePath(15, "Neon Jungle", riders, mounts, 500f, 10000000, 4000000, 2000000));

        // Replacing the scratch arrays once more points the static fields away from path 15's
        // arrays, so later writes through them cannot change that path.
        riders = new RiderList.Rider[4];
        mounts = new MountList.Mount[4];

        // Set last, after all sixteen Add calls. If any index above throws, the flag stays false.
        isInstantiated = true;
    }

    /// <summary>
    /// Writes 0 to the key IsRacePath{i}Unlocked for each index from 1 to Count − 1, the same key
    /// format the selection screen checks. Starting at 1 leaves path 0's flag untouched, so with 16
    /// paths keys 1 through 15 are cleared.
    /// </summary>
    static void SetRacePathsUnEquiped()
    {
        for (int i = 1; i < racePathList.Count; i++)
        {
            PlayerPrefs.SetInt("IsRacePath" + i + "Unlocked", 0);
        }
    }

    /// <summary>
    /// Mirror of the method above: it writes 1, so indices 1 to Count − 1 read as unlocked. Path
    /// 0's key is again not written.
    /// </summary>
    static void SetRacePathsEquiped()
    {
        for (int i = 1; i < racePathList.Count; i++)
        {
            PlayerPrefs.SetInt("IsRacePath" + i + "Unlocked", 1);
        }
    }

    /// <summary>
    /// Holds one path's data as public fields; the constructor stores its arguments without checks.
    /// </summary>
    public class RacePath
    {
        public int RacePathID;
        public string RacePathName;
        /// <summary>
        /// These initial arrays are replaced by the constructor's arguments. A RacePath therefore
        /// holds the caller's arrays, not copies.
        /// </summary>
        public RiderList.Rider[] RacePathRiders = new RiderList.Rider[4];
        public MountList.Mount[] RacePathMounts = new MountList.Mount[4];
        public float RacePathLenght;
        public int RacePathRewardForFirst;
        public int RacePathRewardForSecond;
        public int RacePathRewardForThird;

        public RacePath(int racePathID, string racePathName, RiderList.Rider[] racePathRiders, MountList.Mount[] racePathMounts, float racePathLenght, 
            int racePathRewardForFirst, int racePathRewardForSecond, int racePathRewardForThird)
        {
            RacePathID = racePathID;
            RacePathName = racePathName;
            RacePathRiders = racePathRiders;
            RacePathMounts = racePathMounts;
            RacePathLenght = racePathLenght;
            RacePathRewardForFirst = racePathRewardForFirst;
            RacePathRewardForSecond = racePathRewardForSecond;
            RacePathRewardForThird = racePathRewardForThird;
        }
    }
}
