/*
 * Applies the saved mute setting to an array of audio sources when the component starts. It also
 * lets other code play a source by index, ask whether one is playing, or mute and unmute all of
 * them. Mute and Unmute both save the new setting through LocalVariables and keep muteCondition in
 * step with the sources.
 */
using UnityEngine;

// This script contains definitions for all sounds
// such as music, sound effects ect.
public class SoundManager : MonoBehaviour
{
    public AudioSource[] audioSources;
    public int muteCondition;

    // Private Variables
    private int audioSourceCount;

    // Use this for initialization
    void Start()
    {
        audioSourceCount = audioSources.Length;
        // Only a stored 1 mutes; any other value unmutes and is saved back as 0.
        muteCondition = LocalVariables.GetLocalIntVariable(LocalVariables.GeneralLocalVariableList.MuteCondition.ToString());
        if(muteCondition == 1)
        {
            Mute();
        }
        else
        {
            Unmute();
        }
    }

    public void PlaySound(int sourceIndex)
    {
        // An index outside audioSources throws IndexOutOfRangeException.
        audioSources[sourceIndex].Play();
    }

    public bool isSoundPlaying(int index)
    {
        return audioSources[index].isPlaying;
    }

    public void Mute()
    {
        LocalVariables.SetLocalVariable(LocalVariables.GeneralLocalVariableList.MuteCondition.ToString(), 1);

        foreach (AudioSource a in audioSources)
        {
            a.mute = true;
        }
        muteCondition = 1;
    }

    public void Unmute()
    {
        LocalVariables.SetLocalVariable(LocalVariables.GeneralLocalVariableList.MuteCondition.ToString(), 0);

        foreach (AudioSource a in audioSources)
        {
            a.mute = false;
        }
        muteCondition = 0;
    }
}
