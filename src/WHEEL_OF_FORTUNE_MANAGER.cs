/*
 * Hides the wheel's win info and the dark start button on Awake, then shows the running total as,
 * for example, "250+".
 */
using UnityEngine;

public class WHEEL_OF_FORTUNE_MANAGER : MonoBehaviour
{
    public int total_koleso_vyhra;
    public bool extra_spin_fow_adv_trigered;

    private void Awake()
    {
        Button.setAllButtonsInMainHangarActive("wheel_vyhry_info", false);
        Button.setAllButtonsInMainHangarActive("button_wheel_start_spin_dark", false);
    }

    public void refresh_wheel_vyhry_info(int vyhra_so_far)
    {
        Button.setAllButtonsInMainHangarActive("wheel_vyhry_info", true);
        GameObject.Find("vyhry_txt").GetComponent<TextMesh>().text = vyhra_so_far + "+";
    }
}
