/*
 * Declares Beautify preset strengths as values spaced by ten from 0 to 40, with Custom set apart
 * at 999, plus a desktop or mobile quality choice.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
namespace BeautifyEffect
{
    public enum BEAUTIFY_PRESET
    {
        Disabled = 0,
        Soft = 10,
        Medium = 20,
        Strong = 30,
        Exaggerated = 40,
        Custom = 999
    }
    public enum BEAUTIFY_QUALITY
    {
        Desktop = 0,
        Mobile = 1
    }
}
