/*
 * Holds private player car, cash and gold fields with no accessors. Its one static method returns
 * fixed text.
 */
using System;

[Serializable]
public class Data
{
    private Car playerCar;

    private int cash;

    private int gold;

    public static string GetTestString()
    {
        return "test string";
    }
}
