/*
 * Creates a single GMads the first time Instance is read and returns that same object afterwards,
 * so its counters persist between calls.
 */
using UnityEngine;

public class GMads
{
    private static GMads instance = null;
    public int AdLimit = 0;
    public int VideoAds_Count = 0;
    public int AdsCount = 0;

    GMads()
    {

    }
    public static GMads Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GMads();
            }
            return instance;
        }
    }
}
