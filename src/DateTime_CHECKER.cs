using UnityEngine;
using System.Globalization;

/// <summary>
/// Countdown kept across sessions: the due time is stored as a DateTime string under the object
/// name + "_DATE" in the invariant culture, so object names must be unique.
/// </summary>
public class DateTime_CHECKER : MonoBehaviour {

    private float obnovovacia_frekvencia_sekund = 1;
    public float proc_when_time_is_over_secs = 1, proc_when_time_is_over_mins, proc_when_time_is_over_hours, proc_when_time_is_over_days;
    public int time_to_end = 1;
    public bool skip_first_tick;
    public bool ready_to_action;
    public float extra_secs_on_every_next_except_first, extra_mins_on_every_next_except_first, extra_hours_on_every_next_except_first;

    private int timer;

	// Use this for initialization
	void Awake () {

        // With no stored date the timer counts as already due, unless skip_first_tick pushes the
        // first due time one full period ahead.
        if (PlayerPrefs.GetString(this.gameObject.name + "_DATE") == string.Empty){ //first time initialization
            ALL.save_date(this.gameObject.name + "_DATE", ALL.DATETIME_NOW);
            if (skip_first_tick) // first tick is taken as basic
                ALL.save_date(this.gameObject.name + "_DATE", ALL.DATETIME_NOW.AddSeconds(proc_when_time_is_over_secs + proc_when_time_is_over_mins * 60f + proc_when_time_is_over_hours * 60f * 60f + proc_when_time_is_over_days * 60f * 60f * 24f));
        }

        tick();
	}
	
	void FixedUpdate () {
	    // Runs tick about once a second at 60 fixed steps per second; the int timer is compared
	    // after conversion to float.
	    timer++;
        if (timer % (obnovovacia_frekvencia_sekund * 60) == 0)
        {
            tick();
        }

	}

    public void tick()
    {
        // The stored date is the due time, so time_to_end is the seconds left until it.
        time_to_end = (int)(System.DateTime.Parse(PlayerPrefs.GetString(this.gameObject.name + "_DATE"), CultureInfo.InvariantCulture) - ALL.DATETIME_NOW).TotalSeconds;

        // ready_to_action is only set here and only cleared by countdown_next, so it stays true
        // until the reward is taken.
        if (time_to_end <= 0) // timer overflown from target - its ready next time
            ready_to_action = true;
    }

    public void countdown_next(int multiply = 1)
    {
        ready_to_action = false;
        // Stores the next due time, for example secs 30 plus mins 1 with multiply 2 gives now +
        // 180 s. The extra_ values apply to every period after the first.
        ALL.save_date(this.gameObject.name + "_DATE", ALL.DATETIME_NOW.AddSeconds(multiply * (proc_when_time_is_over_secs + extra_secs_on_every_next_except_first + 
                                                                                                       (extra_mins_on_every_next_except_first + proc_when_time_is_over_mins) * 60f + 
                                                                                                       (extra_hours_on_every_next_except_first + proc_when_time_is_over_hours) * 60f * 60f + 
                                                                                                       proc_when_time_is_over_days * 60f * 60f * 24f)));
        tick();
    }

    public string time_till_next_in_string()
    {
        if (time_to_end > 0)
            return ALL.time_prepocet(time_to_end);
        else
            return "Ready";
    }
}
