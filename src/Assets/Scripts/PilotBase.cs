/*
 * Holds one pilot's name, portrait, rank, price and mission count. The generator methods return
 * fixed values, so every pilot gets rank 1, price 100 and 3 missions whatever rank is passed.
 */
using System;
using UnityEngine;

public class PilotBase : MonoBehaviour
{
    private String name;
    private int rank;
    private int price;
    private int missionAmount;

    [SerializeField]
    private Sprite img;

    public PilotBase(String _name, Sprite sprite)
    {
        name = _name;
        rank = GeneratePilotRank();
        price = GeneratePrice(rank);
        missionAmount = GenerateMissionAmount(rank);
        img = sprite;
    }

    private int GeneratePilotRank()
    {
        return 1;
    }

    private int GeneratePrice(int _rank)
    {
        return 100;
    }

    private int GenerateMissionAmount(int _rank)
    {
        return 3;
    }

    public int GetPilotRank()
    {
        return rank;
    }

    public String GetPilotName()
    {
        return name;
    }
}
