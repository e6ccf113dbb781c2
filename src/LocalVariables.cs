/*
 * Static helpers over PlayerPrefs for reading, writing and clearing saved values, with the enum
 * supplying key names.
 */
using UnityEngine;

static class LocalVariables {

    /// <summary>
    /// Keys come from these members through ToString, so renaming a member changes its key and
    /// loses the stored value.
    /// </summary>
    public enum GeneralLocalVariableList
    {
        IsFirstTimePassed,
        HighScore,
        TotalGold,
        MuteCondition,
        SelectedMount,
        PlayerOrder,
    }

    public static void DeleteAllLocalVariables()
    {
        // Removes every stored key, including ones other scripts write straight to PlayerPrefs
        // such as gold and mount flags.
        PlayerPrefs.DeleteAll();
    }

    public static bool HasLocalVariableKey(string value)
    {
        return PlayerPrefs.HasKey(value);
    }

    public static void SetLocalVariable(string varName, string value)
    {
        PlayerPrefs.SetString(varName, value);
    }

    public static void SetLocalVariable(string varName, int value)
    {
        PlayerPrefs.SetInt(varName, value);
    }

    public static void SetLocalVariable(string varName, float value)
    {
        PlayerPrefs.SetFloat(varName, value);
    }

    /// <summary>
    /// A missing key returns 0; the float and string getters return 0 and an empty string.
    /// </summary>
    public static int GetLocalIntVariable(string varName)
    {
        return PlayerPrefs.GetInt(varName);
    }

    public static float GetLocalFloatVariable(string varName)
    {
        return PlayerPrefs.GetFloat(varName);
    }

    public static string GetLocalStringVariable(string varName)
    {
        return PlayerPrefs. GetString(varName);
    }

}
