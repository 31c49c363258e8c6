/*
 * Times a stage run and, when the goal item is collected, files the result into a five-slot
 * best-times table kept in PlayerPrefs. The clock advances only while PauseController.stopper is
 * 1. jewerly.EmeraldCollected switches it from showing a mm:ss counter to freezing the result. The
 * stage index in check.stagesentaku then picks one of four near-identical routines, each with its
 * own key suffix. Times are whole seconds, lower is better, and 0 marks an empty slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class timetrial : MonoBehaviour
{
	[SerializeField]
	private int minute;
	[SerializeField]
	private float seconds;
	/// <summary>
	/// Last frame's seconds, used so the label is rewritten only when the whole-second value
	/// changes.
	/// </summary>
	private float oldSeconds;
	private Text timerText;

	public static int Minutes;
	public static int Second;
	private float collected;

	public static int TotalSeconds; //クリアタイムを秒単位に変換
	/// <summary>
	/// Working copies of the five slots for whichever stage was last saved; each value is total
	/// seconds.
	/// </summary>
	public static int first;
	public static int second;
	public static int third;
	public static int fourth;
	public static int fifth;

	/// <summary>
	/// Stays 1 after the first save, so the result is written once per component even though the
	/// collected branch runs every frame.
	/// </summary>
	private int resultSaved;

	// Use this for initialization
	void Start()
	{
		this.resultSaved = 0;
		this.minute = 0;
		this.seconds = 0f;
		this.oldSeconds = 0f;
		this.timerText = GetComponentInChildren<Text>();
	}

	void Update()
	{
		// Nothing advances while stopper is 0 or 2, so pausing also stops the clock.
		if(PauseController.stopper == 1){
			collected = jewerly.EmeraldCollected;
		this.seconds += Time.deltaTime;

		// Carries whole minutes out of the seconds counter, e.g. 60.3 s becomes 1 min 0.3 s.
		if (this.seconds >= 60f)
		{
			this.minute++;
			this.seconds -= 60f;
		}
		if (collected == 0)
        {
			// Compares truncated seconds so the Text is rebuilt about once per second rather than
			// every frame.
			if ((int)this.seconds != (int)this.oldSeconds)
			{
				timerText.text = minute.ToString("00") + ":" + ((int)this.seconds).ToString("00");
			}

			this.oldSeconds = this.seconds;
		}
		else if (collected == 1)
        {
			// These two are refreshed each frame while collected, and they are what last_minutes
			// and last_second return.
			Minutes = minute;
			Second = (int)seconds;
			// Only stage indices 1 to 4 save; any other value leaves resultSaved at 0 and nothing
			// is written.
			if (this.resultSaved == 0) {
				if (check.stagesentaku == 1)
				{
					result_s();
					this.resultSaved = 1;
				}
				else if (check.stagesentaku == 2) {
					result_w();
					this.resultSaved = 1;
				}
				else if (check.stagesentaku == 3)
				{
					result_i();
					this.resultSaved = 1;
				}
				else if (check.stagesentaku == 4)
				{
					result_t();
					this.resultSaved = 1;
				}
			}
		}
		}
	}

	/// <summary>
	/// Both statics are 0 until a run in this session reaches the collected branch.
	/// </summary>
	public static int last_minutes()
    {
		return Minutes;
    }

	public static int last_second()
	{
		return Second;
	}

	private void result_s()
    {
		Debug.Log("1");
		first = PlayerPrefs.GetInt("FIRST_s", 0);
		second = PlayerPrefs.GetInt("SECOND_s", 0);
		third = PlayerPrefs.GetInt("THIRD_s", 0);
		fourth = PlayerPrefs.GetInt("FOURTH_s", 0);
		fifth = PlayerPrefs.GetInt("FIFTH_s", 0);
		// Truncates to whole seconds: 2 min 5.7 s gives 125.
		TotalSeconds = minute * 60 + (int)seconds;
		// Inserts into the sorted table. The first slot that is empty (0) or not faster than the
		// new time takes it, and every lower slot moves down one, which drops the old fifth. A tie
		// ranks the new time above the old one. Example: with 90, 120, 0, 0, 0 stored, a new 100
		// fails this test and passes the next, giving 90, 100, 120, 0, 0.
		if (TotalSeconds <= first || first == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = first;
			first = TotalSeconds;
			PlayerPrefs.SetInt("FIRST_s", first);
			PlayerPrefs.SetInt("SECOND_s", second);
			PlayerPrefs.SetInt("THIRD_s", third);
			PlayerPrefs.SetInt("FOURTH_s", fourth);
			PlayerPrefs.SetInt("FIFTH_s", fifth);
			// Save flushes the new values to disk now instead of waiting for the application to
			// quit.
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= second || second == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = TotalSeconds;
			PlayerPrefs.SetInt("SECOND_s", second);
			PlayerPrefs.SetInt("THIRD_s", third);
			PlayerPrefs.SetInt("FOURTH_s", fourth);
			PlayerPrefs.SetInt("FIFTH_s", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= third || third == 0)
		{
			fifth = fourth;
			fourth = third;
			third = TotalSeconds;
			PlayerPrefs.SetInt("THIRD_s", third);
			PlayerPrefs.SetInt("FOURTH_s", fourth);
			PlayerPrefs.SetInt("FIFTH_s", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fourth || fourth == 0)
		{
			fifth = fourth;
			fourth = TotalSeconds;
			PlayerPrefs.SetInt("FOURTH_s", fourth);
			PlayerPrefs.SetInt("FIFTH_s", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fifth || fifth == 0)
		{
			// Reached only when fifth is empty or not faster; a time slower than all five filled
			// slots matches no branch and is dropped.
			fifth = TotalSeconds;
			PlayerPrefs.SetInt("FIFTH_s", fifth);
			PlayerPrefs.Save();
		}
    }

	/// <summary>
	/// Same insertion as result_s but on the _w keys, used for stage index 2.
	/// </summary>
	private void result_w()
	{
		Debug.Log("2");
		first = PlayerPrefs.GetInt("FIRST_w", 0);
		second = PlayerPrefs.GetInt("SECOND_w", 0);
		third = PlayerPrefs.GetInt("THIRD_w", 0);
		fourth = PlayerPrefs.GetInt("FOURTH_w", 0);
		fifth = PlayerPrefs.GetInt("FIFTH_w", 0);
		TotalSeconds = minute * 60 + (int)seconds;
		if (TotalSeconds <= first || first == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = first;
			first = TotalSeconds;
			PlayerPrefs.SetInt("FIRST_w", first);
			PlayerPrefs.SetInt("SECOND_w", second);
			PlayerPrefs.SetInt("THIRD_w", third);
			PlayerPrefs.SetInt("FOURTH_w", fourth);
			PlayerPrefs.SetInt("FIFTH_w", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= second || second == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = TotalSeconds;
			PlayerPrefs.SetInt("SECOND_w", second);
			PlayerPrefs.SetInt("THIRD_w", third);
			PlayerPrefs.SetInt("FOURTH_w", fourth);
			PlayerPrefs.SetInt("FIFTH_w", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= third || third == 0)
		{
			fifth = fourth;
			fourth = third;
			third = TotalSeconds;
			PlayerPrefs.SetInt("THIRD_w", third);
			PlayerPrefs.SetInt("FOURTH_w", fourth);
			PlayerPrefs.SetInt("FIFTH_w", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fourth || fourth == 0)
		{
			fifth = fourth;
			fourth = TotalSeconds;
			PlayerPrefs.SetInt("FOURTH_w", fourth);
			PlayerPrefs.SetInt("FIFTH_w", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fifth || fifth == 0)
		{
			fifth = TotalSeconds;
			PlayerPrefs.SetInt("FIFTH_w", fifth);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Same again on the _i keys for stage index 3.
	/// </summary>
	private void result_i()
	{
		Debug.Log("3");
		first = PlayerPrefs.GetInt("FIRST_i", 0);
		second = PlayerPrefs.GetInt("SECOND_i", 0);
		third = PlayerPrefs.GetInt("THIRD_i", 0);
		fourth = PlayerPrefs.GetInt("FOURTH_i", 0);
		fifth = PlayerPrefs.GetInt("FIFTH_i", 0);
		TotalSeconds = minute * 60 + (int)seconds;
		if (TotalSeconds <= first || first == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = first;
			first = TotalSeconds;
			PlayerPrefs.SetInt("FIRST_i", first);
			PlayerPrefs.SetInt("SECOND_i", second);
			PlayerPrefs.SetInt("THIRD_i", third);
			PlayerPrefs.SetInt("FOURTH_i", fourth);
			PlayerPrefs.SetInt("FIFTH_i", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= second || second == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = TotalSeconds;
			PlayerPrefs.SetInt("SECOND_i", second);
			PlayerPrefs.SetInt("THIRD_i", third);
			PlayerPrefs.SetInt("FOURTH_i", fourth);
			PlayerPrefs.SetInt("FIFTH_i", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= third || third == 0)
		{
			fifth = fourth;
			fourth = third;
			third = TotalSeconds;
			PlayerPrefs.SetInt("THIRD_i", third);
			PlayerPrefs.SetInt("FOURTH_i", fourth);
			PlayerPrefs.SetInt("FIFTH_i", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fourth || fourth == 0)
		{
			fifth = fourth;
			fourth = TotalSeconds;
			PlayerPrefs.SetInt("FOURTH_i", fourth);
			PlayerPrefs.SetInt("FIFTH_i", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fifth || fifth == 0)
		{
			fifth = TotalSeconds;
			PlayerPrefs.SetInt("FIFTH_i", fifth);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Same again on the _t keys for stage index 4.
	/// </summary>
	private void result_t()
	{
		Debug.Log("4");
		first = PlayerPrefs.GetInt("FIRST_t", 0);
		second = PlayerPrefs.GetInt("SECOND_t", 0);
		third = PlayerPrefs.GetInt("THIRD_t", 0);
		fourth = PlayerPrefs.GetInt("FOURTH_t", 0);
		fifth = PlayerPrefs.GetInt("FIFTH_t", 0);
		TotalSeconds = minute * 60 + (int)seconds;
		if (TotalSeconds <= first || first == 0)
		{
			fifth = fourth;
			fourth = third;
			third = second;
			second = first;
			first = TotalSeconds;
			PlayerPrefs.SetInt("FIRST_t", first);
			PlayerPrefs.SetInt("SECOND_t", second);
			PlayerPrefs.SetInt("THIRD_t", third);
			PlayerPrefs.SetInt("FOURTH_t", fourth);
			PlayerPrefs.SetInt("FIFTH_t", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= second || second == 0)
		{
			fifth = fourth;
			
			fourth = third;
			third = second;
			second = TotalSeconds;
			PlayerPrefs.SetInt("SECOND_t", second);
			PlayerPrefs.SetInt("THIRD_t", third);
			PlayerPrefs.SetInt("FOURTH_t", fourth);
			PlayerPrefs.SetInt("FIFTH_t", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= third || third == 0)
		{
			fifth = fourth;
			
			fourth = third;
			third = TotalSeconds;
			PlayerPrefs.SetInt("THIRD_t", third);
			PlayerPrefs.SetInt("FOURTH_t", fourth);
			PlayerPrefs.SetInt("FIFTH_t", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fourth || fourth == 0)
		{
			fifth = fourth;
			
			fourth = TotalSeconds;
			PlayerPrefs.SetInt("FOURTH_t", fourth);
			PlayerPrefs.SetInt("FIFTH_t", fifth);
			PlayerPrefs.Save();
		}
		else if (TotalSeconds <= fifth || fifth == 0)
		{
			fifth = TotalSeconds;
			PlayerPrefs.SetInt("FIFTH_t", fifth);
			PlayerPrefs.Save();
		}
	}
}
