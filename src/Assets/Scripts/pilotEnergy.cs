/*
 * Regenerates an energy counter in PlayerPrefs, capped at 6, from a start time saved as a binary
 * DateTime string under "time1". Each frame it turns both that time and now into minutes of the
 * year and grants one unit per full 8 minutes between them. "timecount" records how many units
 * were already granted so they aren't granted twice, and mapLogic.Energybars is called after each
 * change. At 6, both keys are reset.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class pilotEnergy : MonoBehaviour 
{
    /// <summary>
    /// Must be set by Start before Update calls Energybars.
    /// </summary>
    private mapLogic map;

    private DateTime oldDate;
    private DateTime nowDate;
    private TimeSpan difference1;
    public GUISkin skin;

    int days;
    int hours;
    int min;
    int month;
    int year;
    float sec;
    int total;


    int days1;
    int hours1;
    int min1;
    int month1;
    int year1;
    float sec1;
    int total1;
    int dif;


    void Start()
    {
       map = GameObject.Find("Main Camera").GetComponent<mapLogic>();
   
    }
    void OnGUI()
    {
        GUI.skin = skin;
    }	// Update is called once per frame

    void Update ()
    {
        if(PlayerPrefs.GetInt("energy",0) < 6 && PlayerPrefs.GetString("time1","null").CompareTo("null")!= 0)
        {

            long temp = Convert.ToInt64(PlayerPrefs.GetString("time1","null"));
            oldDate = DateTime.FromBinary(temp);
            nowDate = System.DateTime.Now;
            // E.g. 20 minutes elapsed with timecount 0: pass one grants a unit, pass two compares
            // 20−8=12 and grants another, and pass three sees 4 and grants none.
            for(int i = 1; i < 7; i++)
            {

                days  = oldDate.Day * 1440;
                hours = oldDate.Hour * 60;
                min   = oldDate.Minute;
                // (DayOfYear−Day)*1440 plus Day*1440 is DayOfYear*1440, so total is the minute of
                // the year.
                month = (oldDate.DayOfYear - oldDate.Day) * 1440;
                total = days+hours+min+month;
                days1 = nowDate.Day * 1440;
                hours1 = nowDate.Hour * 60;
                min1 = nowDate.Minute;
                month1 = (nowDate.DayOfYear - nowDate.Day) * 1440;
                total1 = days1 + hours1 + min1 + month1;
                if(PlayerPrefs.GetInt("timecount",0)>0)
                {
                    total1  = total1 - 8*PlayerPrefs.GetInt("timecount",0);
                }
                if(total1-total >= 8 && nowDate.Year == oldDate.Year)
                {
                    if(PlayerPrefs.GetInt("energy",0)==6)
                    {
                        break;
                    }
                    else
                    {
                        PlayerPrefs.SetInt("energy",PlayerPrefs.GetInt("energy",0)+1);
                        map.Energybars();
                        PlayerPrefs.SetInt("timecount",PlayerPrefs.GetInt("timecount",0)+1);
                    }
                }
                else if(nowDate.Year != oldDate.Year)
                {
                    PlayerPrefs.SetInt("energy",6);
                    map.Energybars();
                }
            }
            if(PlayerPrefs.GetInt("energy",0)==6)
            {
                PlayerPrefs.SetString("time1","null");
                PlayerPrefs.SetInt("timecount",0);
            }

        }
    }



}
