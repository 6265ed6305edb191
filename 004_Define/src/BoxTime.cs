/*
 * Counts a seconds value down on every physics step and shows it as HH:MM:SS in a Text. When the
 * value drops below zero, it stops, notifies the detail panel once and shows 00:00:00.
 * InitTimeWord must run before AllTime is set, because SetText writes to Word.
 */
using UnityEngine;



using UnityEngine.UI;

using DG.Tweening;






public class BoxTime : MonoBehaviour

{

	private float allTime = 0;

	/// <summary>
	/// The setter redraws the text straight away, including on the decrement in FixedUpdate.
	/// </summary>
	public float AllTime
	{
		get { 
			return this.allTime;
		}
		set { 
			this.allTime = value;
			this.SetText();
		}
	}

    private string hour = string.Empty;

    private string minute = string.Empty;

    private string second = string.Empty;

    public Text Word;

    public bool IFstarted;

    public bool IFfinished;

    private Image lockmark;

    private Image watchmark;


    private void Awake()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
    }

    public void InitTimeWord()
    {
        this.Word = this.transform.GetComponent<Text>();
    }

    void Update()
    {

        
    }

	void SetText()
	{
		if(this.AllTime<0)
		{
			return ;
		}
        // For example, 3725 seconds gives hour 1, minute 125/60 = 2 and second 125%60 = 5, so the
        // text reads "01:02:05".
        if ((int)this.AllTime / 3600 <= 9)
        {
            this.hour = "0" + ((int)this.AllTime / 3600).ToString();
        }
        else
        {
            this.hour = ((int)this.AllTime / 3600).ToString();
        }
        if ((int)(this.AllTime % 3600) / 60 <= 9)
        {
            this.minute = "0" + ((int)(this.AllTime % 3600) / 60).ToString();
        }
        else
        {
            this.minute = ((int)(this.AllTime % 3600) / 60).ToString();
        }
        if ((int)(this.AllTime % 3600) % 60 <= 9)
        {
            this.second = "0" + ((int)(this.AllTime % 3600) % 60).ToString();
        }
        else
        {
            this.second = ((int)(this.AllTime % 3600) % 60).ToString();
        }
        this.Word.text = string.Concat(new string[]
		{
			this.hour,
			":",
			this.minute,
			":",
			this.second
		});
	}
	void FixedUpdate()
	{
		if (this.IFstarted)
		{
			this.AllTime -= Time.fixedDeltaTime;
			if (this.AllTime >= 0f)
			{
				this.SetText();
			}
			else
			{
				// SetText ignores negative values, so the zero text is written separately below.
				this.AllTime = -1;
				this.IFstarted = false;
				// IFfinished stays true, so CountDownOver fires only on the first run out.
				if(!IFfinished)
				{
					BoxPanel.Instance.DetailPanel.CountDownOver();
				}
				this.IFfinished = true;
				this.Word.text = "00:00:00";
			}
			
		}
		else
		{

		}
	}
}
