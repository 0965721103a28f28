/*
 * Holds one car's ownership flag and five part upgrade levels. Upgrade and Downgrade change these
 * levels by part name, and any unrecognised name is ignored. ToString writes them as "@key@value"
 * pairs closed by a final "@", and ReadFromString parses that text back by key. The index, name,
 * color and refStrenth fields are not written or read by that text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class Car
{
    
    public bool owned;

    public int engineLevel;

    public int wheelLevel;

    public int bodyLevel;

    public int exhaustLevel;

    public int gearboxLevel;

    public Vector3 color;

    public float refStrenth;

    public int index;

    public string name;

    /// <summary>
    /// A new car starts out owned, with every level at 0.
    /// </summary>
    public Car(int index)
    {
        this.index = index;
        owned = true;
    }

    public virtual void Upgrade(string parts)
    {
        if ("engineLevel" == parts)
        {
            engineLevel++;
        }
        else if ("wheelLevel" == parts)
        {
            wheelLevel++;
        }
        else if ("bodyLevel" == parts)
        {
            bodyLevel++;
        }
        else if ("exhaustLevel" == parts)
        {
            exhaustLevel++;
        }
        else if ("gearboxLevel" == parts)
        {
            gearboxLevel++;
        }
    }

    public virtual void Downgrade(string parts)
    {
        if ("engineLevel" == parts)
        {
            engineLevel--;
        }
        else if ("wheelLevel" == parts)
        {
            wheelLevel--;
        }
        else if ("bodyLevel" == parts)
        {
            bodyLevel--;
        }
        else if ("exhaustLevel" == parts)
        {
            exhaustLevel--;
        }
        else if ("gearboxLevel" == parts)
        {
            gearboxLevel--;
        }
    }

    /// <summary>
    /// The car level is the engine level alone; the other parts do not count.
    /// </summary>
    public virtual int GetCarLevel()
    {
        return engineLevel;
    }

    public virtual string GetStringIndex()
    {
        return index.ToString();
    }

    public virtual string GetName()
    {
        return name;
    }

    public override string ToString()
    {
        string stringCar = null;
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@engineLevel@", engineLevel.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@wheelLevel@", wheelLevel.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@bodyLevel@", bodyLevel.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@exhaustLevel@", exhaustLevel.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@gearboxLevel@", gearboxLevel.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, RuntimeServices.op_Addition("@owned@", owned.ToString()));
        stringCar = RuntimeServices.op_Addition(stringCar, "@");
        return stringCar;
    }

    public virtual void ReadFromString(string carInfo)
    {
        Boo.Lang.Builtins.print(carInfo);
        List<string> list = new List<string>();
        int start = 0;
        int count = 0;

        // Starting at j = 1 assumes the first character is '@'. Each later '@' closes the token
        // since the previous one, so "@engineLevel@2@" yields "engineLevel" (j = 12) and then "2"
        // (j = 14). Text after the last '@' is dropped.
        for (int j = 1; j < carInfo.Length; j++)
        {
            if ('@' == carInfo[j])
            {
                string split = carInfo.Substring(start + 1, (j - start - 1));
                list.Add(split);
                count++;
                start = j;
            }
        }
        // Tokens are read as key/value pairs. If the count is odd and the last token is a known
        // key, list[i + 1] is out of range and throws.
        for (int i = 0; i < list.Count; i += 2)
        {
            if ("engineLevel" == list[i])
            {
                engineLevel = UnityBuiltins.parseInt(list[i + 1]);
            }
            else if ("wheelLevel" == list[i])
            {
                wheelLevel = UnityBuiltins.parseInt(list[i + 1]);
            }
            else if ("bodyLevel" == list[i])
            {
                bodyLevel = UnityBuiltins.parseInt(list[i + 1]);
            }
            else if ("exhaustLevel" == list[i])
            {
                exhaustLevel = UnityBuiltins.parseInt(list[i + 1]);
            }
            else if ("gearboxLevel" == list[i])
            {
                gearboxLevel = UnityBuiltins.parseInt(list[i + 1]);
            }
            else if ("owned" == list[i])
            {
                // Only the exact text "False" clears ownership; any other value sets owned to
                // true.
                if ("False" == list[i + 1])
                {
                    owned = false;
                }
                else
                {
                    owned = true;
                }
            }
        }
    }
}
