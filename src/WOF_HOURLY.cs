/*
 * Every 60 fixed steps, and once on Start, sets the hourly wheel's highlight and timer label from
 * the wheel_of_fortune_HOURLY DateTime_CHECKER: "Ready" with effects on, or the remaining time
 * with effects off.
 */
using UnityEngine;

public class WOF_HOURLY : MonoBehaviour
{
    private int timer;

    private void Start()
    {
        tick();
    }

    private void FixedUpdate()
    {
        timer++;
        if (timer % 60 == 0)
        {
            tick();
        }
    }

    public void tick()
    {
        if (GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().ready_to_action)
        {
            // The color is reset to ALL.COLOR_WHITE_EMPTY only when the sprite was hidden, so it
            // starts from that color each time it reappears and is left alone while it stays
            // shown.
            if (!GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled)
            {
                GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().color = ALL.COLOR_WHITE_EMPTY;
            }
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("txt_wheel_of_fortune_timer").GetComponent<TextMesh>().text = "Ready";
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY>().enabled = true;
        }
        else
        {
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wheel_of_fortune_HOURLY_SR").GetComponent<FX_CONTINUITY>().enabled = false;
            GameObject.Find("txt_wheel_of_fortune_timer").GetComponent<TextMesh>().text = GameObject.Find("wheel_of_fortune_HOURLY").GetComponent<DateTime_CHECKER>().time_till_next_in_string();
        }
    }
}
