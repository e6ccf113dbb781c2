/*
 * Builds a fixed catalogue of 32 mounts in eight tiers, A to H, the first time the static class is
 * touched. As each mount is constructed, its speed, question difficulty, question effect time and
 * price are clamped into its tier's range. The static constructor calls Instantiate, which fills
 * one list per tier in ID order. Instantiate then copies every other mount of each tier into
 * mountList, so the combined list holds 16 shared references. Each Mount carries its own copy of
 * all eight tiers' limits and uses them only while its constructor runs. Two private helpers write
 * gold and per-index equipped flags to PlayerPrefs, sized by mountList.Count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

static class MountList
{
    //Class Mount
    public class Mount
    {
        /// <summary>
        /// Stored unchanged. Instantiate assigns IDs 0 to 31 in the order the mounts are added, so
        /// a mount's ID equals its position across the eight tier lists taken A to H.
        /// </summary>
        public int MountID;
        public string MountName;
        /// <summary>
        /// Replaced by the tier's minimum or maximum speed when the argument falls outside that
        /// tier's range. Tier ranges step up by 0.01 and each spans 0.02.
        /// </summary>
        public float MountDefaultSpeed;
        /// <summary>
        /// After clamping this lies in the tier's two-value range: tier A is 1 to 2 and each later
        /// tier is one higher, up to H's 8 to 9.
        /// </summary>
        public int MountQuestionDifficulty;
        /// <summary>
        /// After clamping this lies between 1 and the tier's maximum, which is 3 for tier A and 4
        /// for tiers B to H.
        /// </summary>
        public float MountQuestionEffectTime;
        /// <summary>
        /// Clamped into the tier's price band. The bands join end to start, each tier's minimum
        /// equalling the previous tier's maximum, so a price of 20 is valid under both A and B.
        /// </summary>
        public int MountPrice;
        /// <summary>
        /// Kept exactly as passed, e.g. "AB". Its first letter, from A to H, selects a tier's
        /// limits.
        /// </summary>
        public string MountClass;

        //Class A Mount Consts
        float classAMinDefaultSpeed = 0.03f;
        /// <summary>
        /// These limits are per-instance fields, not static or const, so every Mount holds all 64
        /// values. Field initializers run before the constructor body, so the values are already
        /// set when the switch below reads them. Only the eight values of the first-letter tier are
        /// used for a given mount.
        /// </summary>
        float classAMaxDefaultSpeed = 0.05f;
        int classAMinQuestionDifficulty = 1;
        int classAMaxQuestionDifficulty = 2;
        float classAMinQuestionEffectTime = 1f;
        float classAMaxQuestionEffectTime = 3f;
        /// <summary>
        /// Has no initializer, so it takes int's default of 0. Tier A therefore accepts any
        /// non-negative price up to 20.
        /// </summary>
        int classAMinPrice;
        int classAMaxPrice = 20;

        //Class B Mount Consts
        float classBMinDefaultSpeed = 0.04f;
        /// <summary>
        /// Tier B's speed window of 0.04 to 0.06 overlaps A's 0.03 to 0.05, so a speed of 0.045 is
        /// kept unchanged under either letter.
        /// </summary>
        float classBMaxDefaultSpeed = 0.06f;
        int classBMinQuestionDifficulty = 2;
        int classBMaxQuestionDifficulty = 3;
        float classBMinQuestionEffectTime = 1f;
        float classBMaxQuestionEffectTime = 4f;
        int classBMinPrice = 20;
        int classBMaxPrice = 100;

        //Class C Mount Consts
        float classCMinDefaultSpeed = 0.05f;
        float classCMaxDefaultSpeed = 0.07f;
        int classCMinQuestionDifficulty = 3;
        int classCMaxQuestionDifficulty = 4;
        /// <summary>
        /// From tier B onward the effect-time range stays 1 to 4; only tier A caps it at 3.
        /// </summary>
        float classCMinQuestionEffectTime = 1f;
        float classCMaxQuestionEffectTime = 4f;
        int classCMinPrice = 100;
        int classCMaxPrice = 2000;

        //Class D Mount Consts
        float classDMinDefaultSpeed = 0.06f;
        float classDMaxDefaultSpeed = 0.08f;
        int classDMinQuestionDifficulty = 4;
        int classDMaxQuestionDifficulty = 5;
        float classDMinQuestionEffectTime = 1f;
        float classDMaxQuestionEffectTime = 4f;
        int classDMinPrice = 2000;
        int classDMaxPrice = 10000;

        //Class E Mount Consts
        float classEMinDefaultSpeed = 0.07f;
        float classEMaxDefaultSpeed = 0.09f;
        int classEMinQuestionDifficulty = 5;
        int classEMaxQuestionDifficulty = 6;
        float classEMinQuestionEffectTime = 1f;
        float classEMaxQuestionEffectTime = 4f;
        int classEMinPrice = 10000;
        int classEMaxPrice = 200000;

        //Class F Mount Consts
        float classFMinDefaultSpeed = 0.08f;
        float classFMaxDefaultSpeed = 0.10f;
        int classFMinQuestionDifficulty = 6;
        int classFMaxQuestionDifficulty = 7;
        float classFMinQuestionEffectTime = 1f;
        float classFMaxQuestionEffectTime = 4f;
        int classFMinPrice = 200000;
        int classFMaxPrice = 1000000;

        //Class G Mount Consts
        float classGMinDefaultSpeed = 0.09f;
        float classGMaxDefaultSpeed = 0.11f;
        int classGMinQuestionDifficulty = 7;
        int classGMaxQuestionDifficulty = 8;
        float classGMinQuestionEffectTime = 1f;
        float classGMaxQuestionEffectTime = 4f;
        int classGMinPrice = 1000000;
        int classGMaxPrice = 20000000;

        //Class H Mount Consts
        float classHMinDefaultSpeed = 0.1f;
        float classHMaxDefaultSpeed = 0.12f;
        int classHMinQuestionDifficulty = 8;
        int classHMaxQuestionDifficulty = 9;
        float classHMinQuestionEffectTime = 1f;
        float classHMaxQuestionEffectTime = 4f;
        /// <summary>
        /// Tier H's band of 20000000 to 100000000 is the widest, and its maximum still fits in int.
        /// </summary>
        int classHMinPrice = 20000000;
        int classHMaxPrice = 100000000;

        /// <summary>
        /// Assigns every argument to its field first; the switch then overwrites only the values
        /// that break the tier's limits. The tests read the parameters, not the fields, so an
        /// earlier clamp never affects a later test. A null mountClass is assigned and then throws
        /// NullReferenceException at ToUpper. An empty mountClass yields an empty Substring and
        /// matches no case.
        /// </summary>
        public Mount(int mountID, string mountName, float mountDefaultSpeed, int mountQuestionDifficulty, float mountQuestionEffectTime, int mountPrice, string mountClass)
        {
           MountID = mountID;
           MountName = mountName;
           MountDefaultSpeed = mountDefaultSpeed;
           MountQuestionDifficulty = mountQuestionDifficulty;
           MountQuestionEffectTime = mountQuestionEffectTime;
           MountPrice = mountPrice;
           MountClass = mountClass;

            // The match is on the first letter and case-insensitive, so "a", "AA" and "AB" select
            // the same limits. Any other string matches no case; the mount then keeps every value
            // as passed and nothing is logged.
            switch(mountClass.ToUpper().Substring(0, Math.Min(1, mountClass.Length)))
            {
                // Each property is checked with an if and else-if pair, so at most one message is
                // logged per property and a value exactly on a limit is kept. For example, a speed
                // of 0.02 logs BELOW and stores 0.03, while 0.05 is kept. NaN fails both tests and
                // is stored as passed.
                case "A":
                    if(mountDefaultSpeed < classAMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classAMinDefaultSpeed;
                    }
                    else if(mountDefaultSpeed > classAMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classAMaxDefaultSpeed;
                    }

                    // For example, difficulty 0 logs BELOW and stores 1, and difficulty 3 logs
                    // ABOVE and stores 2.
                    if (mountQuestionDifficulty < classAMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classAMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classAMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classAMaxQuestionDifficulty;
                    }

                    // An effect time of 3.5 exceeds tier A's 3, so it logs ABOVE and stores 3. The
                    // 2.5 used for every tier A mount in Instantiate is kept.
                    if (mountQuestionEffectTime < classAMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classAMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classAMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classAMaxQuestionEffectTime;
                    }

                    // The minimum here is 0, so only a negative price logs BELOW: -5 becomes 0,
                    // and 25 becomes 20.
                    if (mountPrice < classAMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classAMinPrice;
                    }
                    else if (mountPrice > classAMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classAMaxPrice;
                    }

                    // C# forbids falling through from a non-empty case, so every tier section ends
                    // the switch with break.
                    break;
                // Runs the same four clamps as tier A with tier B's limits. A price of 150 logs
                // ABOVE and stores 100; a price of 19 logs BELOW and stores 20.
                case "B":
                    if (mountDefaultSpeed < classBMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classBMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classBMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classBMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classBMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classBMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classBMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classBMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classBMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classBMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classBMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classBMaxQuestionEffectTime;
                    }

                    if (mountPrice < classBMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classBMinPrice;
                    }
                    else if (mountPrice > classBMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classBMaxPrice;
                    }

                    break;
                // Tier C: a speed of 0.08 logs ABOVE and stores 0.07, and a price of 2500 is
                // lowered to 2000.
                case "C":
                    if (mountDefaultSpeed < classCMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classCMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classCMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classCMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classCMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classCMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classCMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classCMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classCMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classCMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classCMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classCMaxQuestionEffectTime;
                    }

                    if (mountPrice < classCMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classCMinPrice;
                    }
                    else if (mountPrice > classCMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classCMaxPrice;
                    }

                    break;
                // Tier D: difficulty 3 logs BELOW and stores 4. The effect time of 3.0 used by
                // Titan through Leroy is kept.
                case "D":
                    if (mountDefaultSpeed < classDMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classDMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classDMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classDMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classDMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classDMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classDMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classDMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classDMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classDMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classDMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classDMaxQuestionEffectTime;
                    }

                    if (mountPrice < classDMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classDMinPrice;
                    }
                    else if (mountPrice > classDMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classDMaxPrice;
                    }

                    break;
                // Tier E: an effect time of 0.5 logs BELOW and stores 1. Prices from 10000 to
                // 200000 pass unchanged.
                case "E":
                    if (mountDefaultSpeed < classEMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classEMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classEMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classEMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classEMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classEMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classEMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classEMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classEMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classEMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classEMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classEMaxQuestionEffectTime;
                    }

                    if (mountPrice < classEMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classEMinPrice;
                    }
                    else if (mountPrice > classEMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classEMaxPrice;
                    }

                    break;
                // Tier F: a speed of 0.075 logs BELOW and stores 0.08.
                case "F":
                    if (mountDefaultSpeed < classFMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classFMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classFMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classFMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classFMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classFMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classFMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classFMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classFMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classFMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classFMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classFMaxQuestionEffectTime;
                    }

                    if (mountPrice < classFMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classFMinPrice;
                    }
                    else if (mountPrice > classFMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classFMaxPrice;
                    }

                    break;
                // Tier G: a price of 500000 logs BELOW and stores 1000000.
                case "G":
                    if (mountDefaultSpeed < classGMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classGMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classGMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classGMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classGMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classGMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classGMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classGMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classGMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classGMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classGMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classGMaxQuestionEffectTime;
                    }

                    if (mountPrice < classGMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classGMinPrice;
                    }
                    else if (mountPrice > classGMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classGMaxPrice;
                    }

                    break;
                // Tier H: a price of 150000000 logs ABOVE and stores 100000000.
                case "H":
                    if (mountDefaultSpeed < classHMinDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted BELOW strictions");
                        MountDefaultSpeed = classHMinDefaultSpeed;
                    }
                    else if (mountDefaultSpeed > classHMaxDefaultSpeed)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's default speed setted ABOVE strictions");
                        MountDefaultSpeed = classHMaxDefaultSpeed;
                    }

                    if (mountQuestionDifficulty < classHMinQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted BELOW strictions");
                        MountQuestionDifficulty = classHMinQuestionDifficulty;
                    }
                    else if (mountQuestionDifficulty > classHMaxQuestionDifficulty)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question difficulty setted ABOVE strictions");
                        MountQuestionDifficulty = classHMaxQuestionDifficulty;
                    }

                    if (mountQuestionEffectTime < classHMinQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted BELOW strictions");
                        MountQuestionEffectTime = classHMinQuestionEffectTime;
                    }
                    else if (mountQuestionEffectTime > classHMaxQuestionEffectTime)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's question effect time setted ABOVE strictions");
                        MountQuestionEffectTime = classHMaxQuestionEffectTime;
                    }

                    if (mountPrice < classHMinPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted BELOW strictions");
                        MountPrice = classHMinPrice;
                    }
                    else if (mountPrice > classHMaxPrice)
                    {
                        Debug.Log("Class " + mountClass + " Mount " + mountID + " with the name " + mountName + " 's price setted ABOVE strictions");
                        MountPrice = classHMaxPrice;
                    }

                    break;
            }
        }
    }

    #region Mounts Lists

    /// <summary>
    /// Filled only by Instantiate, with IDs 0, 2, 4 up to 30, so entry k holds the mount whose ID
    /// is 2k. Its entries are the same objects held in the tier lists, so a change made through
    /// either reference shows in both.
    /// </summary>
    public static List<Mount> mountList;
    /// <summary>
    /// Each tier list holds four mounts in ascending ID order. These lists are public static and
    /// Mount's fields are public, so any code can add, remove or edit entries after the clamps have
    /// run.
    /// </summary>
    public static List<Mount> classAMountList;
    public static List<Mount> classBMountList;
    public static List<Mount> classCMountList;
    public static List<Mount> classDMountList;
    public static List<Mount> classEMountList;
    public static List<Mount> classFMountList;
    public static List<Mount> classGMountList;
    public static List<Mount> classHMountList;
    /// <summary>
    /// Scratch count reused by each tier block in Instantiate. It is overwritten before each loop
    /// and ends holding 4.
    /// </summary>
    static int classMountCount;
    /// <summary>
    /// Starts false by default. It guards only the static constructor and is set true at the end of
    /// Instantiate.
    /// </summary>
    static bool isInstantiated;

    #endregion

    /// <summary>
    /// The runtime runs this once, before the first access to any static member, so the lists exist
    /// whenever outside code reads them.
    /// </summary>
    static MountList()
    {
        if (!isInstantiated)
            Instantiate();
    }

    /// <summary>
    /// Public and unguarded. Calling it again creates new lists and new Mount objects and reassigns
    /// every static list field, so references taken earlier keep pointing at the old lists. The
    /// constructor clamps and their log messages also run again on each call.
    /// </summary>
    public static void Instantiate()
    {
        mountList = new List<Mount>();

        classAMountList = new List<Mount>();
        classBMountList = new List<Mount>();
        classCMountList = new List<Mount>();
        classDMountList = new List<Mount>();
        classEMountList = new List<Mount>();
        classFMountList = new List<Mount>();
        classGMountList = new List<Mount>();
        classHMountList = new List<Mount>();

        #region Class A Mounts
        // "default" passes 0 for the price, which is tier A's minimum, so it is kept.
        classAMountList.Add(new Mount(0 , "Thor", 0.0340f, 1, 2.5f, default, "AA"));
        classAMountList.Add(new Mount(1 , "Beba", 0.0350f, 1, 2.5f, 2, "AA"));
        classAMountList.Add(new Mount(2, "Ragnar" , 0.0360f, 2, 2.5f, 4, "AB"));
        classAMountList.Add(new Mount(3, "Roro", 0.0390f, 2, 2.5f, 8, "AB"));

        // Reads the tier's count straight after its four Adds; the loop below relies on this value
        // being current.
        classMountCount = classAMountList.Count;

        // Steps by 2, so with four mounts it takes indexes 0 and 2: Thor (ID 0) and Ragnar (ID 2).
        // Each "xA" and "xB" pair therefore contributes its first mount.
        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classAMountList[i]);
        #endregion


        #region Class B Mounts
        classBMountList.Add(new Mount(4, "Mina", 0.0400f, 2, 2.5f, 20, "BA"));
        classBMountList.Add(new Mount(5, "Cloey", 0.0430f, 2, 2.5f, 30, "BA"));
        classBMountList.Add(new Mount(6, "Spidey", 0.0450f, 3, 2.5f, 40, "BB"));
        classBMountList.Add(new Mount(7, "Toto", 0.0490f, 3, 2.5f, 50, "BB"));

        classMountCount = classBMountList.Count;

        // Adds Mina (ID 4) and Spidey (ID 6), which become mountList entries 2 and 3.
        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classBMountList[i]);

        #endregion


        #region Class C Mounts
        classCMountList.Add(new Mount(8, "Coco", 0.0500f, 3, 2.5f, 100, "CA"));
        classCMountList.Add(new Mount(9, "Red", 0.0530f, 3, 2.5f, 350, "CA"));
        classCMountList.Add(new Mount(10, "Konnan", 0.0560f, 4, 2.5f, 600, "CB"));
        classCMountList.Add(new Mount(11, "Yumos", 0.0590f, 4, 2.5f, 900, "CB"));

        classMountCount = classCMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classCMountList[i]);
        #endregion


        #region Class D Mounts
        classDMountList.Add(new Mount(12, "Titan", 0.0600f, 4, 3.0f, 2000, "DA"));
        classDMountList.Add(new Mount(13, "Bin", 0.0630f, 4, 3.0f, 3000, "DA"));
        classDMountList.Add(new Mount(14, "Kaku", 0.0660f, 5, 3.0f, 5000, "DB"));
        classDMountList.Add(new Mount(15, "Leroy", 0.0690f, 5, 3.0f, 7000, "DB"));

        classMountCount = classDMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classDMountList[i]);
        #endregion


        #region Class E Mounts
        // LeoBenz sits exactly on tier E's minimums for speed (0.07) and price (10000). Both
        // values pass because the tests use strict less-than.
        classEMountList.Add(new Mount(16, "LeoBenz", 0.0700f, 5, 3.0f, 10000, "EA"));
        classEMountList.Add(new Mount(17, "Paris", 0.0730f, 5, 3.0f, 40000, "EA"));
        classEMountList.Add(new Mount(18, "Truffy", 0.0760f, 6, 3.0f, 80000, "EB"));
        classEMountList.Add(new Mount(19, "Dadi", 0.0790f, 6, 3.0f, 140000, "EB"));

        classMountCount = classEMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classEMountList[i]);
        #endregion


        #region Class F Mounts
        // Kunkun and Pasha pass difficulty 8, which is above tier F's 7, so both store 7 and each
        // logs an ABOVE message during construction.
        classFMountList.Add(new Mount(20, "Neymar", 0.0800f, 7, 3.5f, 200000, "FA"));
        classFMountList.Add(new Mount(21, "Heinnz", 0.0830f, 7, 3.5f, 300000, "FA"));
        classFMountList.Add(new Mount(22, "Kunkun", 0.0860f, 8, 3.5f, 500000, "FB"));
        classFMountList.Add(new Mount(23, "Pasha", 0.0890f, 8, 3.5f, 750000, "FB"));

        classMountCount = classFMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classFMountList[i]);
        #endregion


        #region Class G Mounts
        // Nanny and Wrath pass difficulty 9, which is above tier G's 8, so both store 8. Wrath's
        // price of 1500000 lies inside G's band and is kept.
        classGMountList.Add(new Mount(24, "Aracnia", 0.0900f, 8, 3.5f, 1000000, "GA"));
        classGMountList.Add(new Mount(25, "Unicorn", 0.0930f, 8, 3.5f, 4000000, "GA"));
        classGMountList.Add(new Mount(26, "Nanny", 0.0960f, 9, 3.5f, 9000000, "GB"));
        classGMountList.Add(new Mount(27, "Wrath", 0.0990f, 9, 3.5f, 1500000, "GB"));

        classMountCount = classGMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classGMountList[i]);
        #endregion


        #region Class H Mounts
        classHMountList.Add(new Mount(28, "Thunder", 0.1000f, 9, 4.0f, 20000000, "HA"));
        classHMountList.Add(new Mount(29, "Zalmann", 0.1030f, 9, 4.0f, 30000000, "HA"));
        // Difficulty 10 is passed here. Tier H's limits store it as 9.
        classHMountList.Add(new Mount(30, "Pejotte", 0.1060f, 10, 4.0f, 40000000, "HB"));
        classHMountList.Add(new Mount(31, "Gogo", 0.1090f, 10, 4.0f, 60000000, "HB"));

        classMountCount = classHMountList.Count;

        for (int i = 0; i < classMountCount; i = i + 2)
            mountList.Add(classHMountList[i]);
        #endregion

        // Set last, so the flag stays false if any Mount constructor throws. When Instantiate is
        // running from the static constructor, that exception surfaces as
        // TypeInitializationException.
        isInstantiated = true;
    }

    #region Set Mounts Equiped-UnEquiped

    /// <summary>
    /// Writes 0 gold, plus an equipped flag of 0 under keys built from the loop index rather than
    /// from MountID. With 16 entries the keys run from IsMount1Equiped to IsMount15Equiped, and the
    /// index-0 key is left as it was. PlayerPrefs values are held in memory until Unity saves them,
    /// such as on quit or through PlayerPrefs.Save.
    /// </summary>
    static void SetMountsUnEquiped()
    {
        PlayerPrefs.SetInt("CurrentGold", 0);
        for (int i = 1; i < mountList.Count; i++)
        {
            PlayerPrefs.SetInt("IsMount" + i + "Equiped", 0);
            Debug.Log("Mount " + i + " is Un Equipped");
        }
    }

    /// <summary>
    /// Mirrors SetMountsUnEquiped with 200 gold and flags of 1 over the same keys, indexes 1 to
    /// mountList.Count - 1, and logs nothing per mount.
    /// </summary>
    static void SetMountsEquiped()
    {
        PlayerPrefs.SetInt("CurrentGold", 200);
        for (int i = 1; i < mountList.Count; i++)
        {
            PlayerPrefs.SetInt("IsMount" + i + "Equiped", 1);
        }
    }

    #endregion

}
