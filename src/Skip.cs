/*
 * Each public method loads one named scene, replacing the current one. It suits button callbacks,
 * and every named scene must be in the build.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Skip : MonoBehaviour
{
    public void SkipMain()
    {
        SceneManager.LoadScene("Main");
    }
    
    public void SkipHistory()
    {
        SceneManager.LoadScene("History");
    }
    public void SkipBow()
    {
        SceneManager.LoadScene("Bow");
    }
    
    public void SkipSkill()
    {
        SceneManager.LoadScene("Skill");
    }

    public void SkipStart()
    {
        SceneManager.LoadScene("Start");
    }
}
