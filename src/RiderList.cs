/*
 * Builds a fixed roster of 32 riders the first time the static class is used, and keeps it in
 * shared static lists: one list for each class letter A to H, plus one combined list. Each Rider
 * is made through its constructor, which clamps its two question response times and its
 * intelligence into the bounds of its class letter and logs each change through Debug.Log. The
 * static constructor calls Instantiate. Instantiate creates every list, fills each class list with
 * four riders, and then appends those riders to the combined list in class order. The lists and
 * selectedRider are public static fields, so any code can read or replace them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

// This script definition for rider list.
static class RiderList
{
    /// <summary>
    /// One rider's stats. The public fields hold the values after clamping. The private bounds
    /// below are read only by the constructor, and because they are instance fields every Rider
    /// carries its own copy of them.
    /// </summary>
    public class Rider
    {
        /// <summary>
        /// In the seeded roster the IDs run 0 to 31 in the same order riders are appended to
        /// riderList, so riderList[n].RiderID equals n for every seeded rider.
        /// </summary>
        public int RiderID;
        /// <summary>
        /// Not unique: the seeded roster repeats the same four names in every class, so the ID, not
        /// the name, tells riders apart.
        /// </summary>
        public string RiderName;
        public float RiderMinQuestionResponseTime; // Determines the min time to answer the questions
        public float RiderMaxQuestionResponseTime; // Determines the max time to answer the questions
        /// <summary>
        /// Whole number checked against its class's band, which rises by 10 per letter: 20 to 30
        /// for A, up to 90 to 100 for H.
        /// </summary>
        public int RiderIntelligence;
        /// <summary>
        /// Only the first character is read by the constructor's switch. The second letter is
        /// stored as given and plays no part in clamping.
        /// </summary>
        public string RiderClass; // AA,AB,BA,BB,CA,CB,DA,DB, EA,EB,FA,FB,GA,GB,HA,HB

        // Class A
        private float classAMinMinQuestionResponseTime = 0.8f;
        /// <summary>
        /// Class A bounds: the min response time is held within 0.8 to 4.1 and the max response
        /// time within 2.5 to 6.2. These four time bounds are the same numbers in all eight
        /// classes, and only the intelligence band changes from class to class.
        /// </summary>
        private float classAMaxMinQuestionResponseTime = 4.1f;
        private float classAMinMaxQuestionResponseTime = 2.5f;
        private float classAMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Adjacent bands share their endpoints: 30 is both A's upper limit and B's lower limit, so
        /// intelligence 30 passes unchanged in either class.
        /// </summary>
        private int classAMinIntelligence = 20;
        private int classAMaxIntelligence = 30;
        // Class B
        private float classBMinMinQuestionResponseTime = 0.8f;
        private float classBMaxMinQuestionResponseTime = 4.1f;
        private float classBMinMaxQuestionResponseTime = 2.5f;
        private float classBMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 30 to 40. The time bounds above repeat class A's exactly.
        /// </summary>
        private int classBMinIntelligence = 30;
        private int classBMaxIntelligence = 40;
        // Class C
        private float classCMinMinQuestionResponseTime = 0.8f;
        private float classCMaxMinQuestionResponseTime = 4.1f;
        private float classCMinMaxQuestionResponseTime = 2.5f;
        private float classCMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 40 to 50.
        /// </summary>
        private int classCMinIntelligence = 40;
        private int classCMaxIntelligence = 50;
        // Class D
        private float classDMinMinQuestionResponseTime = 0.8f;
        private float classDMaxMinQuestionResponseTime = 4.1f;
        private float classDMinMaxQuestionResponseTime = 2.5f;
        private float classDMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 50 to 60.
        /// </summary>
        private int classDMinIntelligence = 50;
        private int classDMaxIntelligence = 60;
        // Class E
        private float classEMinMinQuestionResponseTime = 0.8f;
        private float classEMaxMinQuestionResponseTime = 4.1f;
        private float classEMinMaxQuestionResponseTime = 2.5f;
        private float classEMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 60 to 70.
        /// </summary>
        private int classEMinIntelligence = 60;
        private int classEMaxIntelligence = 70;
        // Class F
        private float classFMinMinQuestionResponseTime = 0.8f;
        private float classFMaxMinQuestionResponseTime = 4.1f;
        private float classFMinMaxQuestionResponseTime = 2.5f;
        private float classFMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 70 to 80.
        /// </summary>
        private int classFMinIntelligence = 70;
        private int classFMaxIntelligence = 80;
        // Class G
        private float classGMinMinQuestionResponseTime = 0.8f;
        private float classGMaxMinQuestionResponseTime = 4.1f;
        private float classGMinMaxQuestionResponseTime = 2.5f;
        private float classGMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 80 to 90.
        /// </summary>
        private int classGMinIntelligence = 80;
        private int classGMaxIntelligence = 90;
        // Class H
        private float classHMinMinQuestionResponseTime = 0.8f;
        private float classHMaxMinQuestionResponseTime = 4.1f;
        private float classHMinMaxQuestionResponseTime = 2.5f;
        private float classHMaxMaxQuestionResponseTime = 6.2f;
        /// <summary>
        /// Band 90 to 100, the top of the table.
        /// </summary>
        private int classHMinIntelligence = 90;
        private int classHMaxIntelligence = 100;

        /// <summary>
        /// Stores every argument first, then clamps. Instance field initializers run before this
        /// body, so the class bounds are already set when the switch reads them. Each of the three
        /// values is clamped on its own: below the lower bound it is raised to that bound, above
        /// the upper bound it is lowered to it, and a value exactly on a bound is kept. Each
        /// correction writes one Debug.Log line naming the class, ID and name. The two response
        /// times are not compared with each other.
        /// </summary>
        public Rider(int riderID, string riderName, float riderMinQuestionResponseTime, float riderMaxQuestionResponseTime, int riderIntelligence, string riderClass)
        {
            RiderID = riderID;
            RiderName = riderName;
            RiderMinQuestionResponseTime = riderMinQuestionResponseTime;
            RiderMaxQuestionResponseTime = riderMaxQuestionResponseTime;
            RiderIntelligence = riderIntelligence;
            RiderClass = riderClass;

            // A null class string throws here. The first letter, A to H in either case, picks the
            // clamping branch, so "AA" and "AB" are both class A. Any other string goes to default
            // and keeps its values unclamped.
            switch (RiderClass.ToUpper().Substring(0, Math.Min(1, RiderClass.Length)))
            {
                // The checks test the raw arguments, not the fields; the fields were just copied
                // from them, so the outcome is the same. Example: a min time of 0.5 is below 0.8,
                // so it becomes 0.8 and the BELOW message is logged, while a max time of 5.0 lies
                // within 2.5 to 6.2 and is kept.
                case ("A"): // For Class A Riders

                    // If and else if: a value can miss only one side of its range, so each value
                    // logs at most one message.
                    if(riderMinQuestionResponseTime < classAMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classAMinMinQuestionResponseTime;
                    }
                    else if(riderMinQuestionResponseTime > classAMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classAMaxMinQuestionResponseTime;
                    }

                    // The max time has its own range, 2.5 to 6.2, which overlaps the min time's
                    // range of 0.8 to 4.1; a value from 2.5 to 4.1 is accepted for either.
                    if (riderMaxQuestionResponseTime < classAMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classAMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classAMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classAMaxMaxQuestionResponseTime;
                    }

                    // Example: intelligence 35 exceeds A's upper bound of 30, so it is lowered to
                    // 30 and the ABOVE message is logged.
                    if(riderIntelligence < classAMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classAMinIntelligence;
                    }
                    else if(riderIntelligence > classAMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classAMaxIntelligence;
                    }

                    // C# does not allow one non-empty case section to fall through into the next,
                    // so each section ends with break.
                    break;
                // Same three checks as class A, made against B's fields; only the intelligence
                // band differs, 30 to 40.
                case ("B"): // For Class B Riders

                    if (riderMinQuestionResponseTime < classBMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classBMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classBMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classBMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classBMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classBMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classBMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classBMaxMaxQuestionResponseTime;
                    }

                    // Example: intelligence 25 for a B rider is raised to 30, B's lower bound.
                    if (riderIntelligence < classBMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classBMinIntelligence;
                    }
                    else if (riderIntelligence > classBMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classBMaxIntelligence;
                    }

                    break;
                // Class C: the same time bounds, with intelligence 40 to 50.
                case ("C"): // For Class C Riders

                    if (riderMinQuestionResponseTime < classCMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classCMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classCMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classCMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classCMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classCMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classCMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classCMaxMaxQuestionResponseTime;
                    }

                    // Example: intelligence 52 for a C rider is lowered to 50 and the ABOVE
                    // message is logged.
                    if (riderIntelligence < classCMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classCMinIntelligence;
                    }
                    else if (riderIntelligence > classCMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classCMaxIntelligence;
                    }

                    break;
                // Class D: intelligence 50 to 60.
                case ("D"): // For Class D Riders

                    if (riderMinQuestionResponseTime < classDMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classDMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classDMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classDMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classDMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classDMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classDMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classDMaxMaxQuestionResponseTime;
                    }

                    // Example: intelligence 45 for a D rider is raised to 50.
                    if (riderIntelligence < classDMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classDMinIntelligence;
                    }
                    else if (riderIntelligence > classDMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classDMaxIntelligence;
                    }

                    break;
                // Class E: intelligence 60 to 70.
                case ("E"): // For Class E Riders

                    if (riderMinQuestionResponseTime < classEMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classEMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classEMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classEMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classEMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classEMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classEMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classEMaxMaxQuestionResponseTime;
                    }

                    if (riderIntelligence < classEMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classEMinIntelligence;
                    }
                    else if (riderIntelligence > classEMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classEMaxIntelligence;
                    }

                    break;
                // Class F: intelligence 70 to 80.
                case ("F"): // For Class F Riders

                    if (riderMinQuestionResponseTime < classFMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classFMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classFMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classFMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classFMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classFMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classFMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classFMaxMaxQuestionResponseTime;
                    }

                    if (riderIntelligence < classFMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classFMinIntelligence;
                    }
                    else if (riderIntelligence > classFMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classFMaxIntelligence;
                    }

                    break;
                // Class G: intelligence 80 to 90.
                case ("G"): // For Class G Riders

                    // The seeded G riders pass a min time of 4.1, which equals the upper bound
                    // here. The test is strictly greater than, so that value is kept and nothing
                    // is logged.
                    if (riderMinQuestionResponseTime < classGMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classGMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classGMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classGMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classGMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classGMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classGMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classGMaxMaxQuestionResponseTime;
                    }

                    if (riderIntelligence < classGMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classGMinIntelligence;
                    }
                    else if (riderIntelligence > classGMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classGMaxIntelligence;
                    }

                    break;
                // Class H: intelligence 90 to 100.
                case ("H"): // For Class H Riders

                    if (riderMinQuestionResponseTime < classHMinMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted BELOW strictions");
                        RiderMinQuestionResponseTime = classHMinMinQuestionResponseTime;
                    }
                    else if (riderMinQuestionResponseTime > classHMaxMinQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Min Question Response Time setted ABOVE strictions");
                        RiderMinQuestionResponseTime = classHMaxMinQuestionResponseTime;
                    }

                    if (riderMaxQuestionResponseTime < classHMinMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted BELOW strictions");
                        RiderMaxQuestionResponseTime = classHMinMaxQuestionResponseTime;
                    }
                    else if (riderMaxQuestionResponseTime > classHMaxMaxQuestionResponseTime)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Max Question Response Time setted ABOVE strictions");
                        RiderMaxQuestionResponseTime = classHMaxMaxQuestionResponseTime;
                    }

                    // A value such as 120 is lowered to 100, the highest bound in the table.
                    if (riderIntelligence < classHMinIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted BELOW strictions");
                        RiderIntelligence = classHMinIntelligence;
                    }
                    else if (riderIntelligence > classHMaxIntelligence)
                    {
                        Debug.Log("Class " + RiderClass + " Rider " + riderID + " with the name " + riderName + " 's Intelligence setted ABOVE strictions");
                        RiderIntelligence = classHMaxIntelligence;
                    }

                    break;
                // Reached for a class string whose first letter is not A to H. It is also reached
                // for an empty string: Math.Min gives a length of 0, the switch sees an empty
                // string, and no exception is thrown. In both cases the stored values stay exactly
                // as passed.
                default: // For Invalid Riders
                    break;
            }

        }
    }

    // Public Variables
    public static int selectedRider;

    /// <summary>
    /// Every rider of every class, in class order A to H with four riders per class, so the j-th
    /// rider of class k sits at index 4*k + j. Counting A as 0, the second C rider is at 4*2 + 1 =
    /// 9, and its ID is also 9. The same Rider objects are held here and in the class lists, so a
    /// change made through one list shows through the other.
    /// </summary>
    public static List<Rider> riderList;
    /// <summary>
    /// One list per class letter, each filled with four riders by Instantiate.
    /// </summary>
    public static List<Rider> classARiderList;
    public static List<Rider> classBRiderList;
    public static List<Rider> classCRiderList;
    public static List<Rider> classDRiderList;
    public static List<Rider> classERiderList;
    public static List<Rider> classFRiderList;
    public static List<Rider> classGRiderList;
    public static List<Rider> classHRiderList;
    /// <summary>
    /// Scratch count reused by each class's copy loop; it holds 4 after each class list is filled.
    /// </summary>
    private static int classRiderCount;
    /// <summary>
    /// Starts false as a static bool and is set true at the end of Instantiate.
    /// </summary>
    private static bool isInstantiated;

    /// <summary>
    /// Runs once, before the first use of any static member of RiderList, so the lists already
    /// exist on first access.
    /// </summary>
    static RiderList()
    {
        if (!isInstantiated)
        {
            Instantiate();
        }
    }

    // To Instantiate Rider List To Use
    public static void Instantiate()
    {
        // Every list is created anew here. A second call to Instantiate therefore replaces the
        // earlier lists and their riders; references taken before it still point at the old lists,
        // and selectedRider keeps its value.
        riderList = new List<Rider>();
        classARiderList = new List<Rider>();
        classBRiderList = new List<Rider>();
        classCRiderList = new List<Rider>();
        classDRiderList = new List<Rider>();
        classERiderList = new List<Rider>();
        classFRiderList = new List<Rider>();
        classGRiderList = new List<Rider>();
        classHRiderList = new List<Rider>();

        // For Class A Rider List
        classARiderList.Add(new Rider(0, "Jamie", 1.1f, 2.8f, 20, "AA"));
        // Each constructor call clamps against class A's bounds. Every seeded value in this method
        // already lies inside its class's bounds (here times 1.1 and 2.8, intelligence 20 to 30),
        // so no seeded rider is changed or logged.
        classARiderList.Add(new Rider(1, "John", 1.1f, 2.8f, 25, "AA"));
        classARiderList.Add(new Rider(2, "Big Ben", 1.1f, 2.8f, 27, "AB"));
        classARiderList.Add(new Rider(3, "Blck Widow", 1.1f, 2.8f, 30, "AB"));
        // Read after the four adds, so the loop below copies exactly these riders.
        classRiderCount = classARiderList.Count;

        // Appending class by class, in letter order, keeps riderList in ID order.
        for (int i = 0; i < classRiderCount; i++)
        {
            // Adds a reference to the same Rider, not a copy.
            riderList.Add(classARiderList[i]);
        }
        
        // For Class B Rider List
        classBRiderList.Add(new Rider(4, "Jamie", 1.1f, 2.8f, 30, "BA"));
        // IDs continue from 4, so they stay unique across classes and match positions in
        // riderList.
        classBRiderList.Add(new Rider(5, "John", 1.1f, 2.8f, 33, "BA"));
        classBRiderList.Add(new Rider(6, "Big Ben", 1.1f, 2.8f, 37, "BB"));
        classBRiderList.Add(new Rider(7, "Blck Widow", 1.1f, 2.8f, 40, "BB"));
        classRiderCount = classBRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classBRiderList[i]);
        }
        
        // For Class C Rider List
        classCRiderList.Add(new Rider(8, "Jamie", 1.1f, 2.8f, 40, "CA"));
        classCRiderList.Add(new Rider(9, "John", 1.1f, 2.8f, 43, "CA"));
        classCRiderList.Add(new Rider(10, "Big Ben", 1.1f, 2.8f, 47, "CB"));
        classCRiderList.Add(new Rider(11, "Blck Widow", 1.1f, 2.8f, 50, "CB"));
        classRiderCount = classCRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classCRiderList[i]);
        }
        
        // For Class D Rider List
        classDRiderList.Add(new Rider(12, "Jamie", 2.5f, 2.8f, 50, "DA"));
        // Class D riders start with min time 2.5 and max time 2.8, both within the shared time
        // bounds.
        classDRiderList.Add(new Rider(13, "John", 2.5f, 2.8f, 53, "DA"));
        classDRiderList.Add(new Rider(14, "Big Ben", 2.5f, 2.8f, 57, "DB"));
        classDRiderList.Add(new Rider(15, "Blck Widow", 2.5f, 2.8f, 60, "DB"));
        classRiderCount = classDRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classDRiderList[i]);
        }
        
        // For Class E Rider List
        classERiderList.Add(new Rider(16, "Jamie", 2.8f, 4.8f, 60, "EA"));
        // Class E riders use min time 2.8 and max time 4.8.
        classERiderList.Add(new Rider(17, "John", 2.8f, 4.8f, 63, "EA"));
        classERiderList.Add(new Rider(18, "Big Ben", 2.8f, 4.8f, 67, "EB"));
        classERiderList.Add(new Rider(19, "Blck Widow", 2.8f, 4.8f, 70, "EB"));
        classRiderCount = classERiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classERiderList[i]);
        }
        
        // For Class F Rider List
        classFRiderList.Add(new Rider(20, "Jamie", 3.5f, 5.2f, 70, "FA"));
        // Class F riders use min time 3.5 and max time 5.2.
        classFRiderList.Add(new Rider(21, "John", 3.5f, 5.2f, 73, "FA"));
        classFRiderList.Add(new Rider(22, "Big Ben", 3.5f, 5.2f, 77, "FB"));
        classFRiderList.Add(new Rider(23, "Blck Widow", 3.5f, 5.2f, 80, "FB"));
        classRiderCount = classFRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classFRiderList[i]);
        }
        
        // For Class G Rider List
        classGRiderList.Add(new Rider(24, "Jamie", 4.1f, 5.2f, 80, "GA"));
        // A min time of 4.1 matches that bound exactly and is kept, as noted in the constructor.
        classGRiderList.Add(new Rider(25, "John", 4.1f, 5.2f, 83, "GA"));
        classGRiderList.Add(new Rider(26, "Big Ben", 4.1f, 5.2f, 87, "GB"));
        classGRiderList.Add(new Rider(27, "Blck Widow", 4.1f, 5.2f, 90, "GB"));
        classRiderCount = classGRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            riderList.Add(classGRiderList[i]);
        }
        
        // For Class H Rider List
        classHRiderList.Add(new Rider(28, "Jamie", 3.1f, 5.8f, 90, "HA"));
        // IDs 28 to 31 close the roster at 32 riders; the last rider's intelligence of 100 sits at
        // the top of H's band.
        classHRiderList.Add(new Rider(29, "John", 3.1f, 5.8f, 93, "HA"));
        classHRiderList.Add(new Rider(30, "Big Ben", 3.1f, 5.8f, 97, "HB"));
        classHRiderList.Add(new Rider(31, "Blck Widow", 3.1f, 5.8f, 100, "HB"));
        classRiderCount = classHRiderList.Count;

        for (int i = 0; i < classRiderCount; i++)
        {
            // After this loop riderList holds all 32 riders.
            riderList.Add(classHRiderList[i]);
        }
        // Set last, once every list has been filled.
        isInstantiated = true;
    }
}
