/*
 * Quits the app when Escape is pressed twice within 1.5 seconds. The first press sets a flag and
 * shows a prompt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameQuit : MonoBehaviour
{
    bool bool_Quit;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && bool_Quit)
        {
            Application.Quit();
            return;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            bool_Quit = true;
            // The name string must match the method below for Invoke to clear the flag.
            Invoke("Bool_Quit", 1.5f);
            UISwitchManage.instance.ShowDoTween("再按一次返回键可退出游戏");
        }
    }
    void Bool_Quit()
    {
        bool_Quit = false;
    }
}
