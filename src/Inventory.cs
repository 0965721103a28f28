/*
 * Keeps a fixed array of size cars, indexed from 0 to size − 1, and every one is built as owned.
 * Buying and selling change ownership by index.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Inventory
{
    [NonSerialized]
    public static int size = 5;

    public Car[] carList;

    public Inventory()
    {
        carList = new Car[size];
        for (int i = 0; i < size; i++)
        {
            carList[i] = new Car(i);
        }
    }

    public virtual bool HasCar(int index)
    {
        return carList[index].owned;
    }

    /// <summary>
    /// Buying replaces the Car object, so all of its upgrade levels reset to 0.
    /// </summary>
    public virtual void BuyCar(int index)
    {
        carList[index] = new Car(index);
        carList[index].owned = true;
    }

    /// <summary>
    /// Selling keeps the car's upgrade levels and clears only the owned flag.
    /// </summary>
    public virtual void SellCar(int index)
    {
        carList[index].owned = false;
    }

    public virtual Car GetCar(int index)
    {
        return carList[index];
    }
}
