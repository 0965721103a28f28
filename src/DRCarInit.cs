/*
 * Builds the game's fixed car catalogue from literal values. The static init method creates
 * forty-two DRCar objects one after another and fills in each one's shop data, engine figures,
 * gearbox ratios and paint colors. It then registers each car through DRCarManager.addCar. Every
 * block follows the same order: identity and price, performance and gears,
 * DRDefaultSettings.installUpgradeItem, seven addColor calls, display fields, and finally addCar.
 * Each block sits in its own braces, so the local name car can be declared again without a clash.
 * The only shared state is whatever addCar and installUpgradeItem are handed, and init has no
 * guard against being run more than once.
 */
using UnityEngine;
using System;

[Serializable]
public partial class DRCarInit : MonoBehaviour {

    /// <summary>
    /// Because init is static, it can run without an instance of this MonoBehaviour in a scene.
    /// Nothing here checks whether it already ran, so every call builds all forty-two cars again
    /// and passes each of them to DRCarManager.addCar.
    /// </summary>
    public static void init()
    {
        {
            //mazda_mx5_miata
            DRCar car = new DRCar();
            // The index values count up from 0 in block order and reach 41 in the last block. A
            // new block should take the next unused value to keep the sequence free of gaps and
            // duplicates.
            car.index = 0;
            car.name = "Mazda MX-5 Miata";
            car.brand = "mazda";
            car.lvl = 2;
            // Every block sets exactly one of cash and gold to a nonzero amount and leaves the
            // other at 0. This car is bought with gold (1200), so cash stays 0.
            car.cash = 0;
            car.gold = 1200;
            
            // The tuning literals from forceMultiplier through engineInertia differ from car to
            // car. They are not derived from one another anywhere in this method, so each one can
            // be edited alone.
            car.forceMultiplier = 0.7722168f;
            car.weight = 1139;
            car.grip = 5778.875f;
            car.engineInertia = 0.1464123f;
            // In every block the engine points keep minRPM below maxTorqueRPM, maxTorqueRPM no
            // higher than maxPowerRPM, and maxPowerRPM no higher than maxRPM. Here that is 1500 <
            // 5000 <= 7000 <= 7200.
            car.minRPM = 1500;
            car.maxRPM = 7200;
            car.maxTorque = 189.6f;
            car.maxTorqueRPM = 5000;
            car.maxPower = 167f;
            car.maxPowerRPM = 7000;
            car.finalRatio = 4.1f;
            // gearNumber counts the ratios in use. In every block the first gearNumber fields hold
            // ratios that fall from gear1 downward, and each gear field past gearNumber is set to
            // 0f.
            car.gearNumber = 6;
            car.gear1 = 3.82f;
            car.gear2 = 2.26f;
            car.gear3 = 1.64f;
            car.gear4 = 1.18f;
            car.gear5 = 1f;
            car.gear6 = 0.79f;
            // Gear7 and gear8 are zeroed because this box has six ratios. Five-speed blocks zero
            // gear6 as well, and seven-speed blocks zero only gear8.
            car.gear7 = 0f;
            car.gear8 = 0f;

            // This call comes after every performance and gear field is assigned and before any
            // color is added. Moving it above those assignments would hand it the car before its
            // values are set.
            DRDefaultSettings.installUpgradeItem(car);
            // colorNumber equals the count of leading nonzero values passed to addColor. Every
            // block calls addColor exactly seven times and pads the unused slots with 0, so here
            // all seven values are real entries.
            car.colorNumber = 7;
            car.addColor(16745984);
            car.addColor(16734553);
            car.addColor(13493);
            car.addColor(14605517);
            car.addColor(15728640);
            car.addColor(10335164);
            car.addColor(16777215);
            // Each block sets shortname as well as name. Sometimes the two strings are identical
            // (Mini Cooper) and sometimes the brand is dropped, as here.
            car.shortname = "MX-5 Miata";
            // displayseq is an ordering separate from index. Across the forty-two blocks each
            // value from 0 to 41 appears exactly once, and this car sits at 8 although its index
            // is 0.
            car.displayseq = 8;
            // For every cash-priced car, realcash repeats the cash amount. Gold-priced cars such
            // as this one carry a separate cash figure here instead, 31000 against a gold price of
            // 1200.
            car.realcash = 31000;
            // texturecolor is 0 in every block of this method.
            car.texturecolor = 0;              
            
            // Registration is the last step of the block, so addCar always receives a car with
            // every field shown above already assigned.
            DRCarManager.addCar(car);
        }
        
        {
            //chevrolet_camarocoupe
            DRCar car = new DRCar();
            // This is the second block, so index 1 follows index 0. Block position and index stay
            // in step throughout init.
            car.index = 1;
            car.name = "Chevrolet Camaro Coupe";
            car.brand = "chevrolet";
            car.lvl = 1;
            car.cash = 0;
            // At 550 this is the lowest gold price in the list. The car is also lvl 1, while the
            // other gold-priced cars are lvl 2 or higher.
            car.gold = 550;
            
            car.forceMultiplier = 0.6291504f;
            car.weight = 1714;
            car.grip = 7600.84f;
            car.engineInertia = 0.2327856f;
            car.minRPM = 1500;
            car.maxRPM = 7200;
            car.maxTorque = 370f;
            car.maxTorqueRPM = 5200;
            car.maxPower = 312;
            car.maxPowerRPM = 6200;
            car.finalRatio = 3.45f;
            // This six-speed ratio set (3.01 down to 0.57) reappears almost unchanged in the
            // Pontiac GTO block. Only gear1 differs, 2.97 against 3.01, and each block keeps its
            // own copy of the values.
            car.gearNumber = 6;
            car.gear1 = 3.01f;
            car.gear2 = 2.07f;
            car.gear3 = 1.43f;
            car.gear4 = 1f;
            car.gear5 = 0.84f;
            car.gear6 = 0.57f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // This car has one real color: only the first addColor value is nonzero, and the six 0
            // calls after it keep the fixed count of seven calls.
            car.colorNumber = 1;
            car.addColor(16763930);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Camaro Coupe";
            // With displayseq 2, this car comes third in the display order, while by index it is
            // the second block.
            car.displayseq = 2;
            // realcash is 13000 even though the car is priced in gold, which follows the same
            // pattern as the other gold-priced blocks.
            car.realcash = 13000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {
            //Mini
            DRCar car = new DRCar();
            car.index = 2;
            car.name = "Mini Cooper";
            car.brand = "mini";
            car.lvl = 1;
            // This car is priced in cash at 13550, and realcash below repeats the same figure, as
            // it does for every cash-priced car.
            car.cash = 13550;
            car.gold = 0;
            
            // forceMultiplier is above 1 here. Only three blocks use a value above 1: this one,
            // the Opel Astra G and the FORD GT.
            car.forceMultiplier = 1.063721f;
            car.weight = 1267;
            car.grip = 5891.202f;
            car.engineInertia = 0.1882786f;
            car.minRPM = 1500;
            car.maxRPM = 6500;
            // The maxRPM, torque, power, power RPM, final ratio and gear ratios here match the
            // Opel Astra G block exactly. The two differ only in maxTorqueRPM (4300 against 4100)
            // and the first tuning values, so an edit to one block leaves the other unchanged.
            car.maxTorque = 177;
            car.maxTorqueRPM = 4300;
            car.maxPower = 184;
            car.maxPowerRPM = 5500;
            car.finalRatio = 3.65f;
            car.gearNumber = 6;
            car.gear1 = 3.31f;
            car.gear2 = 2.13f;
            car.gear3 = 1.48f;
            car.gear4 = 1.14f;
            car.gear5 = 0.95f;
            car.gear6 = 0.82f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven colors means there is no zero padding in this block.
            car.colorNumber = 7;
            car.addColor(11657);
            car.addColor(1180417);
            car.addColor(12621056);
            car.addColor(9699338);
            car.addColor(19473);
            car.addColor(5377792);
            car.addColor(10395294);
            car.shortname = "Mini Cooper";
            // With displayseq 1, this car is second in the display order although its index is 2.
            car.displayseq = 1;
            car.realcash = 13550;
            car.texturecolor = 0;
            
            DRCarManager.addCar(car);
        }

        {//Opel
            DRCar car = new DRCar();
            car.index = 3;
            car.name = "Opel Astra G";
            car.brand = "opel";
            car.lvl = 1;
            // At 11000 this is the lowest cash price in the list, and realcash repeats it below.
            car.cash = 11000;
            car.gold = 0;
            
            // The weight of 1267 and the whole engine and gear set match the Mini Cooper block.
            // Only grip, forceMultiplier, engineInertia and maxTorqueRPM give this car its own
            // behaviour.
            car.forceMultiplier = 1.092041f;
            car.weight = 1267;
            car.grip = 5525.882f;
            car.engineInertia = 0.1932913f;
            car.minRPM = 1500;
            car.maxRPM = 6500;
            car.maxTorque = 177;
            car.maxTorqueRPM = 4100;
            car.maxPower = 184;
            car.maxPowerRPM = 5500;
            car.finalRatio = 3.65f;
            car.gearNumber = 6;
            car.gear1 = 3.31f;
            car.gear2 = 2.13f;
            car.gear3 = 1.48f;
            car.gear4 = 1.14f;
            car.gear5 = 0.95f;
            car.gear6 = 0.82f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // There are five real colors, followed by two 0 pads so that addColor is still called
            // seven times.
            car.colorNumber = 5;
            car.addColor(15335436);
            car.addColor(16777215);
            car.addColor(10500887);
            car.addColor(29435);
            car.addColor(12902399);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Astra G";
            // displayseq 4 puts this car fifth in the display order.
            car.displayseq = 4;
            car.realcash = 11000;
            car.texturecolor = 0;
            
            DRCarManager.addCar(car);
        }





        {//golf gti dsg
            DRCar car = new DRCar();
            car.index = 4;
            car.name = "Volkswagen Golf GTi DSG";
            // The brand string here is "dasauto" and is used as it stands.
            car.brand = "dasauto";
            car.lvl = 1;
            car.cash = 14000;
            car.gold = 0;
            
            car.forceMultiplier = 0.9855957f;
            car.weight = 1470;
            car.grip = 6698.4f;
            car.engineInertia = 0.236543f;
            // minRPM is 1800 here rather than 1500, and the order minRPM < maxTorqueRPM (4250) <
            // maxPowerRPM (5700) <= maxRPM (6750) still holds.
            car.minRPM = 1800;
            car.maxRPM = 6750;
            car.maxTorque = 240;
            car.maxTorqueRPM = 4250;
            car.maxPower = 170;
            car.maxPowerRPM = 5700;
            car.finalRatio = 3.94f;
            car.gearNumber = 6;
            car.gear1 = 3.36f;
            car.gear2 = 2.09f;
            car.gear3 = 1.47f;
            car.gear4 = 1.1f;
            car.gear5 = 0.87f;
            car.gear6 = 0.72f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // There are four real colors; the last three addColor calls pass 0 as padding.
            car.colorNumber = 4;
            car.addColor(13619151);
            car.addColor(12456980);
            car.addColor(1980588);
            car.addColor(16777215);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Golf GTi DSG";
            // displayseq 0 makes this car first in the display order even though it is the fifth
            // block, with index 4.
            car.displayseq = 0;
            car.realcash = 14000;
            car.texturecolor = 0;
            
            DRCarManager.addCar(car);
        }


        {//charger srt8
            DRCar car = new DRCar();
            car.index = 5;
            car.name = "Dodge Charger SRT8";
            car.brand = "dodge";
            car.lvl = 2;
            // This car costs 70000 in cash, which realcash repeats below.
            car.cash = 70000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6877441f;
            // At 1979 this is one of the heavier cars; only the CL65 block (2177) sets a higher
            // weight.
            car.weight = 1979;
            car.grip = 15694.59f;
            car.engineInertia = 0.438093f;
            car.minRPM = 1800;
            car.maxRPM = 6400;
            car.maxTorque = 637f;
            car.maxTorqueRPM = 4300;
            car.maxPower = 470;
            car.maxPowerRPM = 6000;
            car.finalRatio = 2.65f;
            // This is a five-speed box, so gear6, gear7 and gear8 are all set to 0f below.
            car.gearNumber = 5;
            car.gear1 = 3.59f;
            car.gear2 = 2.19f;
            car.gear3 = 1.41f;
            car.gear4 = 1f;
            car.gear5 = 0.83f;
            // gear6 becomes 0f because gearNumber is 5. Raising gearNumber to 6 without giving
            // gear6 a positive ratio would break the rule that every used gear has a nonzero
            // ratio.
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            car.colorNumber = 7;
            car.addColor(4210743);
            car.addColor(8093569);
            car.addColor(16373248);
            car.addColor(12395573);
            car.addColor(12451861);
            car.addColor(14266624);
            car.addColor(11445);
            car.shortname = "Charger SRT8";
            // displayseq is 15, so the Charger appears well after cars with higher index values,
            // such as the Lancer Evo at 9.
            car.displayseq = 15;
            car.realcash = 70000;
            car.texturecolor = 0;
            
            DRCarManager.addCar(car);
        }
           
        {//lancer_evo
            DRCar car = new DRCar();
            car.index = 6;
            car.name = "Mitsubishi Lancer Evo";
            car.brand = "mitsubishi";
            // lvl 2 with a cash price of 31000; the same price appears on several other lvl 2 cash
            // cars, such as the Crossfire, the Supra and the 370Z.
            car.lvl = 2;
            car.cash = 31000;
            car.gold = 0;
            
            car.forceMultiplier = 0.8991699f;
            car.weight = 1205;
            car.grip = 6171.982f;
            car.engineInertia = 0.365063f;
            // This block raises minRPM to 2000. Some later blocks use 1600 or 1650, so the idle
            // point is not tied to the level.
            car.minRPM = 2000;
            car.maxRPM = 7000;
            car.maxTorque = 406f;
            car.maxTorqueRPM = 4100;
            car.maxPower = 330;
            car.maxPowerRPM = 6500;
            car.finalRatio = 4.529f;
            // A five-speed box again, so gear6 onward is zeroed.
            car.gearNumber = 5;
            car.gear1 = 2.928f;
            car.gear2 = 1.95f;
            car.gear3 = 1.407f;
            car.gear4 = 1.031f;
            car.gear5 = 0.72f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            car.colorNumber = 7;
            car.addColor(14664500);
            car.addColor(11119017);
            car.addColor(12455467);
            car.addColor(2250656);
            car.addColor(1907997);
            car.addColor(9240585);
            car.addColor(11917);
            car.shortname = "Lancer Evo";
            // displayseq 9.
            car.displayseq = 9;
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//bmw Z4
            DRCar car = new DRCar();
            car.index = 7;
            car.name = "BMW Z4";
            car.brand = "bmw";
            // lvl 1 with a cash price of 29000, the same price as the Mazda RX-7 block.
            car.lvl = 1;
            car.cash = 29000;
            car.gold = 0;
            
            car.forceMultiplier = 0.9196777f;
            car.weight = 1190;
            car.grip = 6420.082f;
            car.engineInertia = 0.2851001f;
            car.minRPM = 1500;
            car.maxRPM = 6500;
            car.maxTorque = 310f;
            car.maxTorqueRPM = 3500;
            car.maxPower = 306;
            car.maxPowerRPM = 5800;
            car.finalRatio = 3.62f;
            car.gearNumber = 6;
            // At 4.35 this is one of the tallest first-gear ratios in the list; only the SL 500
            // block's 4.38 is higher.
            car.gear1 = 4.35f;
            car.gear2 = 2.5f;
            car.gear3 = 1.66f;
            car.gear4 = 1.23f;
            car.gear5 = 1f;
            car.gear6 = 0.85f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors, with no zero padding.
            car.colorNumber = 7;
            car.addColor(16777215);
            car.addColor(16738742);
            car.addColor(8421504);
            car.addColor(14991518);
            car.addColor(15609088);
            car.addColor(19106);
            car.addColor(13697037);
            car.shortname = "BMW Z4";
            // displayseq 6.
            car.displayseq = 6;
            car.realcash = 29000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {//benzs
            DRCar car = new DRCar();
            car.index = 8;
            car.name = "Mercedes-Benz SL 500";
            // The brand string "benzs" is shared by the SL 500, the CL65 and the SLR McLaren
            // blocks.
            car.brand = "benzs";
            car.lvl = 2;
            car.cash = 0;
            // This car is priced in gold at 1200, the same as the MX-5 Miata and the Pontiac GTO.
            car.gold = 1200;
            
            car.forceMultiplier = 0.7199707f;
            car.weight = 1814;
            car.grip = 15296.16f;
            car.engineInertia = 0.3715049f;
            car.minRPM = 1500;
            // At 5500 this is the lowest maxRPM in the list. maxPowerRPM 5250 still sits below it,
            // which keeps the usual order.
            car.maxRPM = 5500;
            car.maxTorque = 516f;
            car.maxTorqueRPM = 3500;
            car.maxPower = 429;
            car.maxPowerRPM = 5250;
            car.finalRatio = 2.65f;
            car.gearNumber = 6;
            car.gear1 = 4.38f;
            car.gear2 = 2.86f;
            car.gear3 = 1.92f;
            car.gear4 = 1.37f;
            car.gear5 = 1f;
            car.gear6 = 0.82f;
            car.gear7 = 0f;
            car.gear8 = 0f;

            DRDefaultSettings.installUpgradeItem(car);
            // Five real colors and two zero pads.
            car.colorNumber = 5;
            car.addColor(10616849);
            car.addColor(15601166);
            car.addColor(14013909);
            car.addColor(13884671);
            car.addColor(10768666);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Benz SL 500";
            // displayseq 10.
            car.displayseq = 10;
            // This gold-priced car carries a realcash of 31000, the same figure as the other
            // 1200-gold cars.
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Chrysler
            DRCar car = new DRCar();
            car.index = 9;
            car.name = "Chrysler Crossfire SRT-6";
            car.brand = "chrysler";
            car.lvl = 2;
            // This car is priced in cash at 31000, which realcash repeats.
            car.cash = 31000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7302246f;
            car.weight = 1469;
            car.grip = 10391.42f;
            car.engineInertia = 0.3066943f;
            car.minRPM = 1500;
            car.maxRPM = 6400;
            car.maxTorque = 420f;
            car.maxTorqueRPM = 4150;
            car.maxPower = 330;
            car.maxPowerRPM = 6100;
            car.finalRatio = 3.07f;
            // Five-speed box; the ratios fall from 3.595 to 0.831 and gear6 through gear8 are
            // zeroed.
            car.gearNumber = 5;
            car.gear1 = 3.595f;
            car.gear2 = 2.186f;
            car.gear3 = 1.405f;
            car.gear4 = 1f;
            car.gear5 = 0.831f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors followed by one 0 pad.
            car.colorNumber = 6;
            car.addColor(7368816);
            car.addColor(9866363);
            car.addColor(12171712);
            car.addColor(4216440);
            car.addColor(2176334);
            car.addColor(5767181);
            car.addColor(0);
            car.shortname = "Crossfire SRT-6";
            // displayseq 11.
            car.displayseq = 11;
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//lexus_sc430
            DRCar car = new DRCar();
            car.index = 10;
            car.name = "Lexus SC 430";
            car.brand = "lexus";
            car.lvl = 1;
            // This car is priced in cash at 15000, and realcash below repeats it.
            car.cash = 15000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6965332f;
            car.weight = 1741;
            car.grip = 8912.779f;
            car.engineInertia = 0.2995093f;
            car.minRPM = 1500;
            car.maxRPM = 6000;
            car.maxTorque = 430f;
            car.maxTorqueRPM = 3800;
            car.maxPower = 288;
            car.maxPowerRPM = 5600;
            car.finalRatio = 3.266f;
            // Five-speed box; the gear6 through gear8 fields below are 0f.
            car.gearNumber = 5;
            car.gear1 = 3.357f;
            car.gear2 = 2.18f;
            car.gear3 = 1.424f;
            car.gear4 = 1f;
            car.gear5 = 0.753f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(26298);
            car.addColor(16727556);
            car.addColor(10166564);
            car.addColor(14580785);
            car.addColor(14540253);
            car.addColor(13876124);
            car.addColor(10223639);
            car.shortname = "Lexus SC 430";
            // displayseq 5.
            car.displayseq = 5;
            car.realcash = 15000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        
        {//audi tt
            DRCar car = new DRCar();
            car.index = 11;
            car.name = "Audi TT";
            car.brand = "audi";
            car.lvl = 1;
            // This car is priced in cash at 14000, the same as the Golf GTi DSG.
            car.cash = 14000;
            car.gold = 0;
            
            // forceMultiplier 0.498291 is the second lowest in the list; only the SSC Tuatara
            // block sets a lower value.
            car.forceMultiplier = 0.498291f;
            car.weight = 1502;
            car.grip = 7601.839f;
            car.engineInertia = 0.224231f;
            car.minRPM = 1500;
            car.maxRPM = 7000;
            car.maxTorque = 450f;
            car.maxTorqueRPM = 4600;
            car.maxPower = 360;
            car.maxPowerRPM = 5400;
            car.finalRatio = 2.91f;
            car.gearNumber = 6;
            // The six ratios fall from 3.57 to 0.97, and 0.97 is still a fairly high top-gear
            // ratio compared with most six-speed blocks here.
            car.gear1 = 3.57f;
            car.gear2 = 2.16f;
            car.gear3 = 1.89f;
            car.gear4 = 1.43f;
            car.gear5 = 1.16f;
            car.gear6 = 0.97f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(13383706);
            car.addColor(16777215);
            car.addColor(14351676);
            car.addColor(16085507);
            car.addColor(10987431);
            car.addColor(16711680);
            car.addColor(16737792);
            car.shortname = "Audi TT";
            // displayseq 3.
            car.displayseq = 3;
            car.realcash = 14000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//toyota supra
            DRCar car = new DRCar();
            car.index = 12;
            car.name = "Toyota Supra Mark IV";
            car.brand = "toyota";
            car.lvl = 2;
            // This car is priced in cash at 31000.
            car.cash = 31000;
            car.gold = 0;
            
            car.forceMultiplier = 0.838623f;
            car.weight = 1550;
            car.grip = 10041.14f;
            car.engineInertia = 0.358092f;
            car.minRPM = 1500;
            car.maxRPM = 6800;
            car.maxTorque = 427f;
            car.maxTorqueRPM = 4000;
            car.maxPower = 320;
            car.maxPowerRPM = 5600;
            car.finalRatio = 3.27f;
            // Six-speed box; gear7 and gear8 below are zeroed.
            car.gearNumber = 6;
            car.gear1 = 3.83f;
            car.gear2 = 2.36f;
            car.gear3 = 1.69f;
            car.gear4 = 1.31f;
            car.gear5 = 1f;
            car.gear6 = 0.79f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one trailing 0.
            car.colorNumber = 6;
            car.addColor(16711707);
            car.addColor(14802979);
            car.addColor(15000282);
            car.addColor(10526880);
            car.addColor(210055);
            car.addColor(11478276);
            car.addColor(0);
            car.shortname = "Toyota Supra";
            // displayseq 12.
            car.displayseq = 12;
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//mazda rx7
            DRCar car = new DRCar();
            car.index = 13;
            car.name = "Mazda RX-7";
            car.brand = "mazda";
            car.lvl = 1;
            // This car is priced in cash at 29000, which realcash repeats below.
            car.cash = 29000;
            car.gold = 0;
            
            car.forceMultiplier = 0.5495605f;
            // At 1050 this ties with the Ferrari 360 for the lowest weight in the list.
            car.weight = 1050;
            car.grip = 6456.709f;
            car.engineInertia = 0.172562f;
            car.minRPM = 1500;
            car.maxRPM = 7000;
            car.maxTorque = 314f;
            car.maxTorqueRPM = 5000;
            car.maxPower = 276;
            car.maxPowerRPM = 6500;
            car.finalRatio = 4.1f;
            // Five-speed box with ratios from 3.483 down to 0.719.
            car.gearNumber = 5;
            car.gear1 = 3.483f;
            car.gear2 = 2.015f;
            car.gear3 = 1.391f;
            car.gear4 = 1f;
            car.gear5 = 0.719f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            car.colorNumber = 7;
            car.addColor(16711680);
            car.addColor(9088192);
            car.addColor(6904189);
            car.addColor(16777215);
            car.addColor(10660789);
            car.addColor(15262);
            car.addColor(12716295);
            car.shortname = "Mazda RX-7";
            // displayseq 7.
            car.displayseq = 7;
            car.realcash = 29000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//pontiac gto
            DRCar car = new DRCar();
            car.index = 14;
            car.name = "Pontiac GTO";
            car.brand = "pontiac";
            car.lvl = 2;
            car.cash = 0;
            // This car is priced in gold at 1200, with cash at 0.
            car.gold = 1200;
            
            car.forceMultiplier = 0.7214355f;
            car.weight = 1689;
            car.grip = 9113.659f;
            car.engineInertia = 0.3910181f;
            car.minRPM = 1500;
            car.maxRPM = 6500;
            car.maxTorque = 542f;
            car.maxTorqueRPM = 4000;
            car.maxPower = 400;
            car.maxPowerRPM = 5200;
            // This block uses the same final ratio of 4.1 as the MX-5 Miata, RX-7, Enzo and F12
            // blocks, while its gear set is close to the Camaro's.
            car.finalRatio = 4.1f;
            car.gearNumber = 6;
            car.gear1 = 2.97f;
            car.gear2 = 2.07f;
            car.gear3 = 1.43f;
            car.gear4 = 1f;
            car.gear5 = 0.84f;
            car.gear6 = 0.57f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(16740352);
            car.addColor(13421772);
            car.addColor(8192512);
            car.addColor(16756992);
            car.addColor(8487297);
            car.addColor(16734976);
            car.addColor(16711680);
            car.shortname = "Pontiac GTO";
            // displayseq 13.
            car.displayseq = 13;
            // realcash 31000 stands beside a gold price of 1200, matching the other 1200-gold
            // cars.
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        
        {//Audi R8
            DRCar car = new DRCar();
            car.index = 15;
            car.name = "Audi R8";
            car.brand = "audi";
            // lvl 3 with a cash price of 90000.
            car.lvl = 3;
            car.cash = 90000;
            car.gold = 0;
            
            car.forceMultiplier = 0.9450684f;
            car.weight = 1635;
            car.grip = 11410.01f;
            car.engineInertia = 0.404442f;
            car.minRPM = 2000;
            car.maxRPM = 7900;
            car.maxTorque = 427.95f;
            car.maxTorqueRPM = 4500;
            car.maxPower = 430;
            // maxPowerRPM equals maxRPM here (7900), which the ordering rule allows. The M3 GTR,
            // Ferrari 360, Ferrari F430, Murcielago and FORD GT blocks do the same.
            car.maxPowerRPM = 7900;
            car.finalRatio = 3.462f;
            car.gearNumber = 6;
            car.gear1 = 4.373f;
            car.gear2 = 2.709f;
            car.gear3 = 1.878f;
            car.gear4 = 1.411f;
            car.gear5 = 1.126f;
            car.gear6 = 0.928f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            car.colorNumber = 7;
            car.addColor(2969236);
            car.addColor(11472912);
            car.addColor(8688542);
            car.addColor(13027014);
            car.addColor(16580624);
            car.addColor(16463360);
            car.addColor(3117218);
            car.shortname = "Audi R8";
            // displayseq 20.
            car.displayseq = 20;
            car.realcash = 90000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//BMW M3 GTR
            DRCar car = new DRCar();
            car.index = 16;
            car.name = "BMW M3 GTR";
            car.brand = "bmw";
            car.lvl = 3;
            // This car is priced in cash at 110000, which realcash repeats below.
            car.cash = 110000;
            car.gold = 0;
            
            car.forceMultiplier = 0.5983887f;
            car.weight = 1120;
            car.grip = 7661.567f;
            car.engineInertia = 0.2794475f;
            car.minRPM = 2000;
            car.maxRPM = 7500;
            car.maxTorque = 467f;
            car.maxTorqueRPM = 5500;
            car.maxPower = 444;
            car.maxPowerRPM = 7500;
            car.finalRatio = 3.87f;
            car.gearNumber = 6;
            // At 2.5 this is the shortest first-gear ratio in the list. The ratio steps down only
            // to 1.04 in sixth.
            car.gear1 = 2.5f;
            car.gear2 = 2.07f;
            car.gear3 = 1.69f;
            car.gear4 = 1.38f;
            car.gear5 = 1.18f;
            car.gear6 = 1.04f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Three real colors followed by four 0 pads.
            car.colorNumber = 3;
            car.addColor(10002069);
            car.addColor(16777215);
            car.addColor(11776947);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "BMW M3 GTR";
            // displayseq 22.
            car.displayseq = 22;
            car.realcash = 110000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//benzs
            DRCar car = new DRCar();
            car.index = 17;
            car.name = "Mercedes-Benz CL65";
            car.brand = "benzs";
            // lvl 5 with a cash price of 260000, the same as the GT-R and the McLaren F1.
            car.lvl = 5;
            car.cash = 260000;
            car.gold = 0;
            
            car.forceMultiplier = 0.8156738f;
            // At 2177 this is the heaviest weight in the list.
            car.weight = 2177;
            car.grip = 15595.38f;
            car.engineInertia = 0.8156738f;
            car.minRPM = 1500;
            car.maxRPM = 7200;
            // maxTorque is 1000 here. Only the two Bugatti blocks and the SSC Tuatara set higher
            // values.
            car.maxTorque = 1000f;
            car.maxTorqueRPM = 3810;
            car.maxPower = 621;
            car.maxPowerRPM = 4800;
            car.finalRatio = 2.65f;
            car.gearNumber = 5;
            car.gear1 = 3.6f;
            car.gear2 = 2.19f;
            car.gear3 = 1.41f;
            car.gear4 = 1f;
            car.gear5 = 0.83f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;

            DRDefaultSettings.installUpgradeItem(car);
            // Five real colors and two zero pads.
            car.colorNumber = 5;
            car.addColor(11645361);
            car.addColor(16777215);
            car.addColor(4730669);
            car.addColor(7631988);
            car.addColor(1903379);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Benz CL65";
            // displayseq 29.
            car.displayseq = 29;
            car.realcash = 260000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {//nissan 370Z
            DRCar car = new DRCar();
            car.index = 18;
            car.name = "Nissan 370Z";
            car.brand = "nissan";
            car.lvl = 2;
            // This car is priced in cash at 31000.
            car.cash = 31000;
            car.gold = 0;
            
            car.forceMultiplier = 0.697998f;
            car.weight = 1531;
            car.grip = 10007.15f;
            car.engineInertia = 0.2555371f;
            // minRPM 2000 with maxTorqueRPM 5200, maxPowerRPM 7000 and maxRPM 7500 keeps the usual
            // order.
            car.minRPM = 2000;
            car.maxRPM = 7500;
            car.maxTorque = 366.1f;
            car.maxTorqueRPM = 5200;
            car.maxPower = 332;
            car.maxPowerRPM = 7000;
            car.finalRatio = 3.692f;
            car.gearNumber = 6;
            car.gear1 = 3.794f;
            car.gear2 = 2.324f;
            car.gear3 = 1.624f;
            car.gear4 = 1.271f;
            car.gear5 = 1.000f;
            car.gear6 = 0.794f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one 0 pad.
            car.colorNumber = 6;
            car.addColor(148621);
            car.addColor(8487297);
            car.addColor(7408909);
            car.addColor(4276545);
            car.addColor(144278);
            car.addColor(10912002);
            car.addColor(0);
            car.shortname = "Nissan 370Z";
            // displayseq 14.
            car.displayseq = 14;
            car.realcash = 31000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {//Ferrari 360
            DRCar car = new DRCar();
            car.index = 19;
            car.name = "Ferrari 360";
            car.brand = "ferrari";
            car.lvl = 2;
            // This car is priced in cash at 70000.
            car.cash = 70000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6462402f;
            // Its weight of 1050 ties with the Mazda RX-7 as the lightest in the list.
            car.weight = 1050;
            car.grip = 6386.411f;
            car.engineInertia = 0.2410476f;
            car.minRPM = 2000;
            car.maxRPM = 8000;
            car.maxTorque = 373f;
            car.maxTorqueRPM = 5000;
            car.maxPower = 420;
            // maxPowerRPM equals maxRPM at 8000.
            car.maxPowerRPM = 8000;
            car.finalRatio = 3.126f;
            car.gearNumber = 6;
            car.gear1 = 3.29f;
            car.gear2 = 2.16f;
            car.gear3 = 1.61f;
            car.gear4 = 1.271f;
            car.gear5 = 1.031f;
            car.gear6 = 0.85f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            car.colorNumber = 7;
            car.addColor(7736075);
            car.addColor(11975098);
            car.addColor(1249553);
            car.addColor(8585216);
            car.addColor(11107328);
            car.addColor(7368816);
            car.addColor(3632);
            car.shortname = "Ferrari 360";
            // displayseq 16.
            car.displayseq = 16;
            car.realcash = 70000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//ford-mustang-gt
            DRCar car = new DRCar();
            car.index = 20;
            car.name = "Ford Mustang GTR";
            car.brand = "ford";
            car.lvl = 2;
            car.cash = 0;
            // This car is priced in gold at 1450, the same as the Maserati GranTurismo S.
            car.gold = 1450;
            
            car.forceMultiplier = 0.6179199f;
            car.weight = 1760;
            car.grip = 12829.83f;
            car.engineInertia = 0.3707519f;
            car.minRPM = 1600;
            car.maxRPM = 6800;
            // The torque and power figures (600 at 5000, 469 at 6000), the final ratio of 3.71 and
            // all six gear ratios match the Aston Martin DB9 block. Each block repeats its own
            // literals, so changing one leaves the other as it is.
            car.maxTorque = 600f;
            car.maxTorqueRPM = 5000;
            car.maxPower = 469;
            car.maxPowerRPM = 6000;
            car.finalRatio = 3.71f;
            car.gearNumber = 6;
            car.gear1 = 3.15f;
            car.gear2 = 1.95f;
            car.gear3 = 1.44f;
            car.gear4 = 1.15f;
            car.gear5 = 0.94f;
            car.gear6 = 0.76f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // This car has one real color, followed by six 0 pads.
            car.colorNumber = 1;
            car.addColor(16777215);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Ford Mustang GT";
            // displayseq 17.
            car.displayseq = 17;
            // realcash 70000 stands beside a gold price of 1450.
            car.realcash = 70000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//911
            DRCar car = new DRCar();
            car.index = 21;
            car.name = "Porsche 911 Carrera 4S";
            car.brand = "porsche";
            // lvl 5 and priced in gold at 3300, the highest gold price below the three 15000 cars.
            car.lvl = 5;
            car.cash = 0;
            car.gold = 3300;
            
            car.forceMultiplier = 0.8054199f;
            car.weight = 1450;
            car.grip = 10431.37f;
            car.engineInertia = 0.5476856f;
            car.minRPM = 1600;
            car.maxRPM = 6800;
            car.maxTorque = 680f;
            car.maxTorqueRPM = 3800;
            car.maxPower = 530;
            car.maxPowerRPM = 6500;
            // The final ratio of 4.3 and the six gears match the Ferrari F430 block value for
            // value.
            car.finalRatio = 4.3f;
            car.gearNumber = 6;
            car.gear1 = 3.29f;
            car.gear2 = 2.16f;
            car.gear3 = 1.61f;
            car.gear4 = 1.27f;
            car.gear5 = 1.03f;
            car.gear6 = 0.82f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(1342192);
            car.addColor(16384000);
            car.addColor(16316664);
            car.addColor(15256612);
            car.addColor(18108);
            car.addColor(22608);
            car.addColor(14614528);
            car.shortname = "911 Carrera";
            // displayseq 30.
            car.displayseq = 30;
            // realcash is 260000 here, the same figure the lvl 5 cash cars use as their price.
            car.realcash = 260000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        

        
        {//gtr
            DRCar car = new DRCar();
            car.index = 22;
            car.name = "Nissan GT-R";
            car.brand = "nissan";
            car.lvl = 5;
            // This car is priced in cash at 260000.
            car.cash = 260000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7683105f;
            car.weight = 1440;
            car.grip = 12779.23f;
            car.engineInertia = 0.4894138f;
            car.minRPM = 1600;
            car.maxRPM = 7100;
            // Torque (637 at 4800), power (505 at 6300), the final ratio of 3.42 and all six gears
            // match the Corvette z06 block. The two differ in maxRPM (7100 against 7000) and the
            // tuning and price values.
            car.maxTorque = 637f;
            car.maxTorqueRPM = 4800;
            car.maxPower = 505;
            car.maxPowerRPM = 6300;
            car.finalRatio = 3.42f;
            car.gearNumber = 6;
            car.gear1 = 2.66f;
            car.gear2 = 1.78f;
            car.gear3 = 1.3f;
            car.gear4 = 1.0f;
            car.gear5 = 0.74f;
            car.gear6 = 0.5f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(14597171);
            car.addColor(13158600);
            car.addColor(953605);
            car.addColor(939430);
            car.addColor(8655373);
            car.addColor(9875406);
            car.addColor(6513507);
            car.shortname = "Nissan GT-R";
            // displayseq 31.
            car.displayseq = 31;
            car.realcash = 260000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {//Aston Martin DB9
            DRCar car = new DRCar();
            car.index = 23;
            car.name = "Aston Martin DB9";
            car.brand = "aston";
            car.lvl = 2;
            // This car is priced in cash at 70000.
            car.cash = 70000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6037598f;
            car.weight = 1760;
            car.grip = 11819.48f;
            car.engineInertia = 0.3622559f;
            car.minRPM = 1600;
            // maxRPM is 7200 here, while the Mustang block sharing this engine and gear data stops
            // at 6800.
            car.maxRPM = 7200;
            car.maxTorque = 600f;
            car.maxTorqueRPM = 5000;
            car.maxPower = 469;
            car.maxPowerRPM = 6000;
            car.finalRatio = 3.71f;
            car.gearNumber = 6;
            car.gear1 = 3.15f;
            car.gear2 = 1.95f;
            car.gear3 = 1.44f;
            car.gear4 = 1.15f;
            car.gear5 = 0.94f;
            car.gear6 = 0.76f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(12632252);
            car.addColor(1381911);
            car.addColor(10619692);
            car.addColor(3626044);
            car.addColor(6119527);
            car.addColor(1990014);
            car.addColor(13028049);
            car.shortname = "DB9";
            // displayseq 18.
            car.displayseq = 18;
            car.realcash = 70000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Aston Martin V12
            DRCar car = new DRCar();
            car.index = 24;
            car.name = "Aston Martin V12 Vanquish";
            car.brand = "aston";
            car.lvl = 4;
            // lvl 4 with a cash price of 230000, the same as the Murcielago.
            car.cash = 230000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6784668f;
            car.weight = 1680;
            car.grip = 13810.91f;
            car.engineInertia = 0.3853692f;
            car.minRPM = 1600;
            car.maxRPM = 7200;
            car.maxTorque = 568f;
            // maxTorqueRPM 5750 stays below maxPowerRPM 6500, which keeps the ordering rule on the
            // same ratios that the DB9 and Mustang blocks use.
            car.maxTorqueRPM = 5750;
            car.maxPower = 510;
            car.maxPowerRPM = 6500;
            car.finalRatio = 3.71f;
            car.gearNumber = 6;
            car.gear1 = 3.15f;
            car.gear2 = 1.95f;
            car.gear3 = 1.44f;
            car.gear4 = 1.15f;
            car.gear5 = 0.94f;
            car.gear6 = 0.76f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one 0 pad.
            car.colorNumber = 6;
            car.addColor(12328992);
            car.addColor(10994400);
            car.addColor(5131854);
            car.addColor(14671839);
            car.addColor(16197406);
            car.addColor(13107221);
            car.addColor(0);
            car.shortname = "V12 Vanquish";
            // displayseq 23.
            car.displayseq = 23;
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Ferrari F430
            DRCar car = new DRCar();
            car.index = 25;
            car.name = "Ferrari F430";
            car.brand = "ferrari";
            car.lvl = 3;
            // This car is priced in cash at 100000.
            car.cash = 100000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7907715f;
            car.weight = 1450;
            car.grip = 9243.662f;
            car.engineInertia = 0.3677087f;
            car.minRPM = 1600;
            car.maxRPM = 8500;
            car.maxTorque = 465f;
            car.maxTorqueRPM = 5250;
            car.maxPower = 490;
            // maxPowerRPM equals maxRPM at 8500.
            car.maxPowerRPM = 8500;
            car.finalRatio = 4.3f;
            car.gearNumber = 6;
            car.gear1 = 3.29f;
            car.gear2 = 2.16f;
            car.gear3 = 1.61f;
            car.gear4 = 1.27f;
            car.gear5 = 1.03f;
            car.gear6 = 0.82f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Five real colors and two zero pads.
            car.colorNumber = 5;
            car.addColor(11276061);
            car.addColor(16761600);
            car.addColor(7368816);
            car.addColor(13107200);
            car.addColor(15384576);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Ferrari F430";
            // displayseq 21.
            car.displayseq = 21;
            car.realcash = 100000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Chevrolet Corvette z06
            DRCar car = new DRCar();
            car.index = 26;
            car.name = "Chevrolet Corvette z06";
            car.brand = "chevrolet";
            // lvl 7 with a cash price of 910000, the highest cash price in the list.
            car.lvl = 7;
            car.cash = 910000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7521973f;
            car.weight = 1379;
            car.grip = 12833.66f;
            car.engineInertia = 0.4791497f;
            // This block reuses the GT-R's engine and gear figures except for maxRPM 7000.
            car.minRPM = 1600;
            car.maxRPM = 7000;
            car.maxTorque = 637f;
            car.maxTorqueRPM = 4800;
            car.maxPower = 505;
            car.maxPowerRPM = 6300;
            car.finalRatio = 3.42f;
            car.gearNumber = 6;
            car.gear1 = 2.66f;
            car.gear2 = 1.78f;
            car.gear3 = 1.3f;
            car.gear4 = 1.0f;
            car.gear5 = 0.74f;
            car.gear6 = 0.5f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Four real colors followed by three 0 pads.
            car.colorNumber = 4;
            car.addColor(16770816);
            car.addColor(8750469);
            car.addColor(10882844);
            car.addColor(9890401);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Corvette z06";
            // displayseq 40 puts this car second to last in the display order, even though its
            // index is 26.
            car.displayseq = 40;
            car.realcash = 910000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Porsche Carrera GT
            DRCar car = new DRCar();
            car.index = 27;
            car.name = "Porsche Carrera GT";
            car.brand = "porsche";
            car.lvl = 4;
            car.cash = 0;
            // This car is priced in gold at 3100, shared with the SLR McLaren, the FORD GT and the
            // Jaguar XJ220.
            car.gold = 3100;
            
            car.forceMultiplier = 0.6706543f;
            car.weight = 1380;
            car.grip = 12685.52f;
            car.engineInertia = 0.395686f;
            car.minRPM = 1650;
            car.maxRPM = 8400;
            car.maxTorque = 590f;
            car.maxTorqueRPM = 5750;
            car.maxPower = 605;
            car.maxPowerRPM = 8000;
            car.finalRatio = 4.44f;
            // Five-speed box, so gear6 through gear8 are 0f.
            car.gearNumber = 5;
            car.gear1 = 3.2f;
            car.gear2 = 1.87f;
            car.gear3 = 1.36f;
            car.gear4 = 1.07f;
            car.gear5 = 0.9f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(16737792);
            car.addColor(8419979);
            car.addColor(8983315);
            car.addColor(2716480);
            car.addColor(7631988);
            car.addColor(16762368);
            car.addColor(14942208);
            car.shortname = "Carrera GT";
            // displayseq 24.
            car.displayseq = 24;
            // realcash 230000 stands beside a gold price of 3100, as in the other 3100-gold
            // blocks.
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//SLR
            DRCar car = new DRCar();
            car.index = 28;
            car.name = "Mercedes-Benz SLR McLaren";
            car.brand = "benzs";
            car.lvl = 4;
            car.cash = 0;
            // This car is priced in gold at 3100.
            car.gold = 3100;
            
            car.forceMultiplier = 0.7824707f;
            car.weight = 1750;
            car.grip = 16493.82f;
            car.engineInertia = 0.6103271f;
            car.minRPM = 1650;
            car.maxRPM = 7000;
            car.maxTorque = 780f;
            car.maxTorqueRPM = 4125;
            car.maxPower = 626;
            car.maxPowerRPM = 6500;
            car.finalRatio = 3.17f;
            // Five-speed box with ratios from 3.59 to 0.83, close to the Charger SRT8 and
            // Crossfire sets.
            car.gearNumber = 5;
            car.gear1 = 3.59f;
            car.gear2 = 2.19f;
            car.gear3 = 1.41f;
            car.gear4 = 1.00f;
            car.gear5 = 0.83f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Two real colors followed by five 0 pads.
            car.colorNumber = 2;
            car.addColor(9541272);
            car.addColor(16777215);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "SLR McLaren";
            // displayseq 25.
            car.displayseq = 25;
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//FORD GT
            DRCar car = new DRCar();
            car.index = 29;
            car.name = "FORD GT";
            car.brand = "ford";
            car.lvl = 4;
            car.cash = 0;
            car.gold = 3100;
            
            // forceMultiplier is above 1 here, one of three such blocks along with the Mini Cooper
            // and the Opel Astra G.
            car.forceMultiplier = 1.077881f;
            car.weight = 1520;
            car.grip = 11524.33f;
            car.engineInertia = 0.7308033f;
            car.minRPM = 1600;
            car.maxRPM = 6500;
            car.maxTorque = 678f;
            car.maxTorqueRPM = 3750;
            car.maxPower = 550;
            car.maxPowerRPM = 6500;
            car.finalRatio = 3.36f;
            car.gearNumber = 6;
            car.gear1 = 2.61f;
            car.gear2 = 1.71f;
            car.gear3 = 1.23f;
            // gear4 already drops below 1 (0.94), and the ratios keep falling to 0.63 in sixth.
            car.gear4 = 0.94f;
            car.gear5 = 0.77f;
            car.gear6 = 0.63f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // This car has one real color, followed by six zero pads.
            car.colorNumber = 1;
            car.addColor(16777215);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "FORD GT";
            // displayseq 26.
            car.displayseq = 26;
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//LAMBORGHINI MURCIELAGO
            DRCar car = new DRCar();
            car.index = 30;
            car.name = "Lamborghini Murcielago";
            car.brand = "lamborghini";
            car.lvl = 4;
            // This car is priced in cash at 230000.
            car.cash = 230000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6257324f;
            car.weight = 1650;
            car.grip = 13268.03f;
            car.engineInertia = 0.4061003f;
            car.minRPM = 1650;
            car.maxRPM = 8000;
            car.maxTorque = 649f;
            car.maxTorqueRPM = 6000;
            car.maxPower = 572;
            car.maxPowerRPM = 8000;
            // Its final ratio of 2.53 is the second lowest in the list, after the McLaren F1's
            // 2.37.
            car.finalRatio = 2.53f;
            car.gearNumber = 6;
            car.gear1 = 2.941f;
            car.gear2 = 2.056f;
            car.gear3 = 1.52f;
            car.gear4 = 1.179f;
            car.gear5 = 1.03f;
            car.gear6 = 0.914f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Five real colors and two 0 pads.
            car.colorNumber = 5;
            car.addColor(14277340);
            car.addColor(14995998);
            car.addColor(10609778);
            car.addColor(14121731);
            car.addColor(2833403);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Murcielago";
            // displayseq 27.
            car.displayseq = 27;
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        
        {//maserati
            DRCar car = new DRCar();
            car.index = 31;
            car.name = "Maserati GranTurismo S";
            car.brand = "maserati";
            car.lvl = 2;
            car.cash = 0;
            // lvl 2 and priced in gold at 1450.
            car.gold = 1450;
            
            car.forceMultiplier = 0.7541504f;
            car.weight = 1880;
            car.grip = 14949.18f;
            car.engineInertia = 0.3695337f;
            car.minRPM = 1650;
            car.maxRPM = 7200;
            car.maxTorque = 490f;
            car.maxTorqueRPM = 4750;
            car.maxPower = 434;
            car.maxPowerRPM = 7000;
            car.finalRatio = 3.73f;
            car.gearNumber = 6;
            car.gear1 = 4.17f;
            car.gear2 = 2.34f;
            car.gear3 = 1.52f;
            car.gear4 = 1.14f;
            car.gear5 = 0.87f;
            car.gear6 = 0.69f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(16777215);
            car.addColor(8397089);
            car.addColor(2498594);
            car.addColor(3098757);
            car.addColor(21450);
            car.addColor(3355443);
            car.addColor(16765184);
            car.shortname = "GranTurismo S";
            // displayseq 19.
            car.displayseq = 19;
            // realcash 70000 stands beside a gold price of 1450, matching the Mustang block.
            car.realcash = 70000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        
        {//Ferrari Enzo
            DRCar car = new DRCar();
            car.index = 32;
            car.name = "Ferrari Enzo";
            car.brand = "ferrari";
            car.lvl = 6;
            // lvl 6 with a cash price of 610000. Every lvl 6 block (Enzo, LP570, F12, Veyron, S7)
            // uses this same price.
            car.cash = 610000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6159668f;
            car.weight = 1365;
            car.grip = 12939.55f;
            car.engineInertia = 0.4046902f;
            car.minRPM = 1600;
            car.maxRPM = 8000;
            car.maxTorque = 657f;
            car.maxTorqueRPM = 5500;
            car.maxPower = 660;
            car.maxPowerRPM = 7800;
            // The final ratio of 4.1 and the six gears match the Ferrari F12 Berlinetta block
            // exactly.
            car.finalRatio = 4.1f;
            car.gearNumber = 6;
            car.gear1 = 3.15f;
            car.gear2 = 2.18f;
            car.gear3 = 1.57f;
            car.gear4 = 1.19f;
            car.gear5 = 0.94f;
            car.gear6 = 0.76f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Four real colors and three zero pads.
            car.colorNumber = 4;
            car.addColor(16711685);
            car.addColor(16765184);
            car.addColor(13685206);
            car.addColor(16668626);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Ferrari Enzo";
            // displayseq 33.
            car.displayseq = 33;
            car.realcash = 610000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//jaguar xj220
            DRCar car = new DRCar();
            car.index = 33;
            car.name = "Jaguar XJ220";
            car.brand = "jauger";
            car.lvl = 4;
            car.cash = 0;
            // This car is priced in gold at 3100.
            car.gold = 3100;
            
            car.forceMultiplier = 0.6853027f;
            car.weight = 1372;
            car.grip = 11110.19f;
            car.engineInertia = 0.441335f;
            car.minRPM = 1600;
            car.maxRPM = 7200;
            car.maxTorque = 644f;
            car.maxTorqueRPM = 4500;
            car.maxPower = 542;
            car.maxPowerRPM = 7000;
            car.finalRatio = 2.88f;
            // Five-speed box, so gear6 onward is zeroed.
            car.gearNumber = 5;
            car.gear1 = 3.0f;
            car.gear2 = 1.95f;
            car.gear3 = 1.42f;
            car.gear4 = 1.09f;
            car.gear5 = 0.85f;
            car.gear6 = 0f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(16580613);
            car.addColor(2786716);
            car.addColor(2830674);
            car.addColor(11250603);
            car.addColor(471841);
            car.addColor(12713743);
            car.addColor(16732160);
            car.shortname = "Jaguar XJ220";
            // displayseq 28.
            car.displayseq = 28;
            car.realcash = 230000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//lamborghini_lp570
            DRCar car = new DRCar();
            car.index = 34;
            car.name = "Lamborghini LP570";
            car.brand = "lamborghini";
            car.lvl = 6;
            // This car is priced in cash at 610000.
            car.cash = 610000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7058105f;
            car.weight = 1340;
            car.grip = 13135.62f;
            car.engineInertia = 0.3811377f;
            car.minRPM = 2000;
            car.maxRPM = 8500;
            car.maxTorque = 540f;
            car.maxTorqueRPM = 6500;
            car.maxPower = 562;
            car.maxPowerRPM = 8000;
            // At 5.14 this is the highest final ratio in the list.
            car.finalRatio = 5.14f;
            car.gearNumber = 6;
            car.gear1 = 3.08f;
            car.gear2 = 2.19f;
            car.gear3 = 1.30f;
            car.gear4 = 1.29f;
            car.gear5 = 1.03f;
            car.gear6 = 0.84f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Five real colors and two 0 pads.
            car.colorNumber = 5;
            car.addColor(14220654);
            car.addColor(16763930);
            car.addColor(16386063);
            car.addColor(2716644);
            car.addColor(5910144);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "LP570";
            // displayseq 34.
            car.displayseq = 34;
            car.realcash = 610000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//koenigsegg_ccr
            DRCar car = new DRCar();
            car.index = 35;
            car.name = "Koenigsegg CCR";
            car.brand = "koenigsegg";
            // lvl 8 and priced in gold at 15000, the highest gold price. The SSC Tuatara and the
            // Veyron Super Sport share that price.
            car.lvl = 8;
            car.cash = 0;
            car.gold = 15000;
            
            car.forceMultiplier = 0.5227051f;
            car.weight = 1180;
            car.grip = 15348.91f;
            car.engineInertia = 0.4808887f;
            car.minRPM = 2000;
            car.maxRPM = 7600;
            car.maxTorque = 920f;
            car.maxTorqueRPM = 5700;
            car.maxPower = 795;
            car.maxPowerRPM = 6900;
            car.finalRatio = 3.364f;
            car.gearNumber = 6;
            car.gear1 = 2.875f;
            car.gear2 = 1.773f;
            car.gear3 = 1.267f;
            car.gear4 = 1.0f;
            car.gear5 = 0.833f;
            car.gear6 = 0.711f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Seven real colors.
            car.colorNumber = 7;
            car.addColor(16734976);
            car.addColor(14818075);
            car.addColor(16711680);
            car.addColor(2592943);
            car.addColor(16766277);
            car.addColor(7039851);
            car.addColor(18626);
            car.shortname = "Koenigsegg CCR";
            // displayseq 38.
            car.displayseq = 38;
            // realcash 895000 stands beside a gold price of 15000.
            car.realcash = 895000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//mclaren f1
            DRCar car = new DRCar();
            car.index = 36;
            car.name = "McLaren F1";
            car.brand = "mclaren";
            car.lvl = 5;
            // This car is priced in cash at 260000.
            car.cash = 260000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6564941f;
            car.weight = 1100;
            car.grip = 7951.079f;
            car.engineInertia = 0.4628284f;
            car.minRPM = 2000;
            car.maxRPM = 8500;
            car.maxTorque = 705f;
            car.maxTorqueRPM = 4500;
            car.maxPower = 670;
            car.maxPowerRPM = 7800;
            // At 2.37 this is the lowest final ratio in the list.
            car.finalRatio = 2.37f;
            car.gearNumber = 6;
            car.gear1 = 3.23f;
            car.gear2 = 2.19f;
            car.gear3 = 1.71f;
            car.gear4 = 1.39f;
            car.gear5 = 1.16f;
            car.gear6 = 0.93f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one 0 pad.
            car.colorNumber = 6;
            car.addColor(9539734);
            car.addColor(10227471);
            car.addColor(16502562);
            car.addColor(14639874);
            car.addColor(11087120);
            car.addColor(11732754);
            car.addColor(0);
            car.shortname = "McLaren F1";
            // displayseq 32.
            car.displayseq = 32;
            car.realcash = 260000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }
        
        {//Ferrari f12
            DRCar car = new DRCar();
            car.index = 37;
            car.name = "Ferrari F12 Berlinetta";
            car.brand = "ferrari";
            car.lvl = 6;
            // This car is priced in cash at 610000.
            car.cash = 610000;
            car.gold = 0;
            
            car.forceMultiplier = 0.6115723f;
            car.weight = 1525;
            car.grip = 13412.57f;
            car.engineInertia = 0.4219849f;
            car.minRPM = 2000;
            // maxRPM 8700 is second only to the SSC Tuatara's 9000, and maxPowerRPM 8500 stays
            // below it.
            car.maxRPM = 8700;
            car.maxTorque = 690f;
            car.maxTorqueRPM = 6000;
            car.maxPower = 740;
            car.maxPowerRPM = 8500;
            car.finalRatio = 4.1f;
            car.gearNumber = 6;
            car.gear1 = 3.15f;
            car.gear2 = 2.18f;
            car.gear3 = 1.57f;
            car.gear4 = 1.19f;
            car.gear5 = 0.94f;
            car.gear6 = 0.76f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one trailing 0.
            car.colorNumber = 6;
            car.addColor(11148828);
            car.addColor(15317052);
            car.addColor(14144209);
            car.addColor(16712704);
            car.addColor(16777215);
            car.addColor(16762368);
            car.addColor(0);
            car.shortname = "F12 Berlinetta";
            // displayseq 35.
            car.displayseq = 35;
            car.realcash = 610000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//bugatti veyron
            DRCar car = new DRCar();
            car.index = 38;
            car.name = "Bugatti Veyron";
            car.brand = "bugatti";
            car.lvl = 6;
            // This car is priced in cash at 610000.
            car.cash = 610000;
            car.gold = 0;
            
            car.forceMultiplier = 0.7053223f;
            car.weight = 1886;
            car.grip = 19753.54f;
            car.engineInertia = 0.763864f;
            car.minRPM = 2000;
            car.maxRPM = 6600;
            car.maxTorque = 1083f;
            car.maxTorqueRPM = 4000;
            car.maxPower = 1000;
            car.maxPowerRPM = 6000;
            car.finalRatio = 3.64f;
            // This is the first seven-speed block, so gear7 receives a real ratio and only gear8
            // is zeroed.
            car.gearNumber = 7;                       
            car.gear1 = 3.18f;
            car.gear2 = 2.26f;
            car.gear3 = 1.67f;
            car.gear4 = 1.29f;
            car.gear5 = 1.06f;
            car.gear6 = 0.88f;
            car.gear7 = 0.80f;
            // No block sets gearNumber to 8, so gear8 is 0f throughout init.
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one 0 pad.
            car.colorNumber = 6;
            car.addColor(1195929);
            car.addColor(6625047);
            car.addColor(13554379);
            car.addColor(16836);
            car.addColor(9408399);
            car.addColor(16110336);
            car.addColor(0);
            car.shortname = "Bugatti Veyron";
            // displayseq 36.
            car.displayseq = 36;
            car.realcash = 610000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//saleen s7
            DRCar car = new DRCar();
            car.index = 39;
            car.name = "Saleen S7 Twin Turbo";
            car.brand = "saleen";
            car.lvl = 6;
            // This car is priced in cash at 610000.
            car.cash = 610000;
            car.gold = 0;
            
            car.forceMultiplier = 0.5515137f;
            car.weight = 1338;
            car.grip = 16485.46f;
            car.engineInertia = 0.5233865f;
            car.minRPM = 2000;
            car.maxRPM = 6500;
            // With maxTorque 949 against maxPower 750, torque peaks at 4800 and power at 6300,
            // still below maxRPM 6500.
            car.maxTorque = 949f;
            car.maxTorqueRPM = 4800;
            car.maxPower = 750;
            car.maxPowerRPM = 6300;
            car.finalRatio = 3.7f;
            car.gearNumber = 6;
            car.gear1 = 2.86f;
            car.gear2 = 1.61f;
            car.gear3 = 1.14f;
            car.gear4 = 0.96f;
            car.gear5 = 0.81f;
            car.gear6 = 0.64f;
            car.gear7 = 0f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Six real colors and one 0 pad.
            car.colorNumber = 6;
            car.addColor(7734035);
            car.addColor(14078414);
            car.addColor(2308734);
            car.addColor(18909);
            car.addColor(16041728);
            car.addColor(16190244);
            car.addColor(0);
            car.shortname = "S7 Twin Turbo";
            // displayseq 37.
            car.displayseq = 37;
            car.realcash = 610000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//ssc_tuatara
            DRCar car = new DRCar();
            car.index = 40;
            car.name = "SSC Tuatara";
            car.brand = "ssc";
            car.lvl = 8;
            car.cash = 0;
            // This car is priced in gold at 15000, with lvl 8.
            car.gold = 15000;
            
            // At 0.3088379 this is the lowest forceMultiplier in the list.
            car.forceMultiplier = 0.3088379f;
            car.weight = 1200;
            car.grip = 15459.18f;
            car.engineInertia = 0.4363879f;
            car.minRPM = 2000;
            // At 9000 this is the highest maxRPM in the list.
            car.maxRPM = 9000;
            car.maxTorque = 1413f;
            // maxTorqueRPM equals maxPowerRPM (6800) only in this block. The ordering rule allows
            // the two to be equal.
            car.maxTorqueRPM = 6800;
            car.maxPower = 1350;
            car.maxPowerRPM = 6800;
            car.finalRatio = 3.64f;
            // The seven ratios and the final ratio of 3.64 match both Bugatti blocks.
            car.gearNumber = 7;
            car.gear1 = 3.18f;
            car.gear2 = 2.26f;
            car.gear3 = 1.67f;
            car.gear4 = 1.29f;
            car.gear5 = 1.06f;
            car.gear6 = 0.88f;
            car.gear7 = 0.80f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // Two real colors and five zero pads.
            car.colorNumber = 2;
            car.addColor(16777215);
            car.addColor(9015217);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "SSC Tuatara";
            // displayseq 41 makes this car last in the display order.
            car.displayseq = 41;
            // At 930000 this is the highest realcash in the list.
            car.realcash = 930000;
            car.texturecolor = 0;   
            
            DRCarManager.addCar(car);
        }

        {//veyron super sport
            DRCar car = new DRCar();
            car.index = 41;
            car.name = "Bugatti Veyron 16.4 Super Sport";
            car.brand = "bugatti";
            // lvl 7 and priced in gold at 15000.
            car.lvl = 7;
            car.cash = 0;
            car.gold = 15000;
            
            car.forceMultiplier = 0.6916504f;
            car.weight = 1800;
            // At 23586.34 this is the highest grip value in the list.
            car.grip = 23586.34f;
            car.engineInertia = 0.8991455f;
            car.minRPM = 2000;
            car.maxRPM = 6600;
            car.maxTorque = 1300f;
            car.maxTorqueRPM = 4000;
            car.maxPower = 1200;
            car.maxPowerRPM = 6400;
            car.finalRatio = 3.64f;
            // This is the third seven-speed block, with ratios identical to the Bugatti Veyron and
            // SSC Tuatara blocks.
            car.gearNumber = 7;
            car.gear1 = 3.18f;
            car.gear2 = 2.26f;
            car.gear3 = 1.67f;
            car.gear4 = 1.29f;
            car.gear5 = 1.06f;
            car.gear6 = 0.88f;
            car.gear7 = 0.80f;
            car.gear8 = 0f;
            
            DRDefaultSettings.installUpgradeItem(car);
            // This car has one real color, followed by six 0 pads.
            car.colorNumber = 1;
            car.addColor(16777215);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.addColor(0);
            car.shortname = "Veyron Super Sport";
            // displayseq 39.
            car.displayseq = 39;
            car.realcash = 900000;
            car.texturecolor = 0;   
            
            // This is the final registration: once it returns, index values 0 to 41 have all been
            // passed to addCar in order.
            DRCarManager.addCar(car);
        }
    }

	/// <summary>
	/// Main is an empty virtual method. It does nothing, and init does not depend on it.
	/// </summary>
	public virtual void  Main (){}
}
