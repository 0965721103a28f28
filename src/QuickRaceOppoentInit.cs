/*
 * Fills the QuickRaceOppoent store from a fixed table written as literals. The static init first
 * calls QuickRaceOppoent.init and then makes 479 QuickRaceOppoent.addOppoent calls, each with ten
 * integer arguments. The calls are sorted by their first argument, 1 to 8, and then by their
 * second, 0 to 2, which gives 24 runs of consecutive calls. Nothing in this file computes or reads
 * the values, so the table's content and order are exactly these lines. The class declares no
 * fields, and its empty Main adds no behaviour.
 */
using System;
using UnityEngine;

/// <summary>
/// The class is marked serializable, but it declares no fields, so it carries no data of its own;
/// all of its work happens in the static init.
/// </summary>
[Serializable]
public class QuickRaceOppoentInit : MonoBehaviour
{
  /// <summary>
  /// Static, so it can run without a scene object or an instance of this class. Each run repeats
  /// the whole sequence from the top: first QuickRaceOppoent.init, then every addOppoent call in
  /// the order written.
  /// </summary>
  public static void init()
  {
    // Runs once, before all 479 addOppoent calls, so every entry is added after it has finished.
    // Keep it first when calls are added, removed or moved.
    QuickRaceOppoent.init();
    // This call and the next 19 share first argument 1 and second argument 0. Arguments are
    // positional. Here the third is 1, the fourth is 5 and the last six are 1,0,0,0,4,5, so
    // swapping two literals changes which slot receives which number. In these calls the fourth
    // argument runs from 0 to 6 and the last six from 0 to 5.
    QuickRaceOppoent.addOppoent(1,0,1,5,1,0,0,0,4,5);
    QuickRaceOppoent.addOppoent(1,0,3,5,0,0,4,2,1,1);
    QuickRaceOppoent.addOppoent(1,0,4,3,0,0,0,0,0,5);
    QuickRaceOppoent.addOppoent(1,0,10,5,0,0,0,1,0,5);
    QuickRaceOppoent.addOppoent(1,0,11,6,0,0,0,0,0,5);
    QuickRaceOppoent.addOppoent(1,0,1,5,0,0,0,1,1,5);
    QuickRaceOppoent.addOppoent(1,0,1,6,1,0,2,0,0,3);
    QuickRaceOppoent.addOppoent(1,0,1,6,0,0,1,1,4,3);
    // Same ten values as the call above. It is still made as a separate call, because nothing in
    // init skips a repeat; whatever a repeated entry does is decided inside addOppoent.
    QuickRaceOppoent.addOppoent(1,0,1,6,0,0,1,1,4,3);
    // Repeats the values of the first call in this run. Removing either copy changes the number of
    // entries passed for this first-and-second-argument pair.
    QuickRaceOppoent.addOppoent(1,0,1,5,1,0,0,0,4,5);
    QuickRaceOppoent.addOppoent(1,0,1,3,1,0,0,0,0,4);
    QuickRaceOppoent.addOppoent(1,0,3,1,0,4,3,1,0,0);
    QuickRaceOppoent.addOppoent(1,0,3,5,1,0,4,5,2,0);
    // Same values as the second call of this run, passed again here.
    QuickRaceOppoent.addOppoent(1,0,3,5,0,0,4,2,1,1);
    QuickRaceOppoent.addOppoent(1,0,3,6,1,0,3,0,5,0);
    QuickRaceOppoent.addOppoent(1,0,3,6,5,3,0,1,1,2);
    QuickRaceOppoent.addOppoent(1,0,3,4,5,0,0,2,2,0);
    QuickRaceOppoent.addOppoent(1,0,3,5,1,0,4,3,2,3);
    // Same values as the call two lines up. A repeat does not have to sit next to its twin, so
    // check the whole run before treating a row as unique.
    QuickRaceOppoent.addOppoent(1,0,3,4,5,0,0,2,2,0);
    QuickRaceOppoent.addOppoent(1,0,3,1,0,3,5,1,0,1);
    // Run with first argument 1 and second argument 1: this call and the next 19. As in the run
    // above, the third argument stays in a small set of values (1, 2, 3, 4, 10, 11), and most
    // calls use 1 or 3.
    QuickRaceOppoent.addOppoent(1,1,1,4,0,1,4,2,0,4);
    QuickRaceOppoent.addOppoent(1,1,2,6,0,1,1,2,1,1);
    QuickRaceOppoent.addOppoent(1,1,3,1,5,0,3,0,1,1);
    QuickRaceOppoent.addOppoent(1,1,4,5,1,1,0,1,0,2);
    QuickRaceOppoent.addOppoent(1,1,10,1,0,0,0,1,0,3);
    QuickRaceOppoent.addOppoent(1,1,11,3,0,0,2,0,0,3);
    QuickRaceOppoent.addOppoent(1,1,1,5,0,0,0,4,4,0);
    QuickRaceOppoent.addOppoent(1,1,1,3,0,0,0,3,2,2);
    QuickRaceOppoent.addOppoent(1,1,1,5,0,5,0,1,0,0);
    // Same values as the first call of this run.
    QuickRaceOppoent.addOppoent(1,1,1,4,0,1,4,2,0,4);
    QuickRaceOppoent.addOppoent(1,1,1,2,0,1,2,0,1,0);
    QuickRaceOppoent.addOppoent(1,1,1,3,2,0,1,2,0,1);
    QuickRaceOppoent.addOppoent(1,1,1,1,0,0,1,1,4,2);
    QuickRaceOppoent.addOppoent(1,1,1,4,0,1,1,0,2,3);
    QuickRaceOppoent.addOppoent(1,1,3,4,4,3,5,3,1,0);
    QuickRaceOppoent.addOppoent(1,1,3,4,4,5,4,3,1,4);
    // Same values as the third call of this run.
    QuickRaceOppoent.addOppoent(1,1,3,1,5,0,3,0,1,1);
    QuickRaceOppoent.addOppoent(1,1,3,3,2,3,4,2,3,0);
    QuickRaceOppoent.addOppoent(1,1,3,2,4,2,2,1,1,4);
    QuickRaceOppoent.addOppoent(1,1,4,6,0,1,1,2,0,1);
    // Run with first argument 1 and second argument 2: this call and the next 19, ending the calls
    // whose first argument is 1.
    QuickRaceOppoent.addOppoent(1,2,1,1,3,3,1,0,0,1);
    QuickRaceOppoent.addOppoent(1,2,2,5,0,3,1,1,5,1);
    QuickRaceOppoent.addOppoent(1,2,3,2,3,5,2,3,4,2);
    QuickRaceOppoent.addOppoent(1,2,4,1,0,1,1,0,2,3);
    // Every argument after the third is 0 here, and it is passed exactly like the other rows. It
    // is the only call in the table whose last seven arguments are all zero.
    QuickRaceOppoent.addOppoent(1,2,7,0,0,0,0,0,0,0);
    QuickRaceOppoent.addOppoent(1,2,10,4,0,0,0,3,3,1);
    QuickRaceOppoent.addOppoent(1,2,11,4,0,0,1,0,2,3);
    QuickRaceOppoent.addOppoent(1,2,1,2,1,0,3,1,2,1);
    QuickRaceOppoent.addOppoent(1,2,1,3,1,2,3,0,1,3);
    QuickRaceOppoent.addOppoent(1,2,1,5,2,1,1,1,1,0);
    QuickRaceOppoent.addOppoent(1,2,1,4,0,4,2,3,0,0);
    QuickRaceOppoent.addOppoent(1,2,1,5,0,3,0,5,0,3);
    QuickRaceOppoent.addOppoent(1,2,1,6,0,1,2,2,3,5);
    QuickRaceOppoent.addOppoent(1,2,1,1,2,2,0,0,0,1);
    QuickRaceOppoent.addOppoent(1,2,1,6,1,1,0,3,1,5);
    QuickRaceOppoent.addOppoent(1,2,1,6,0,1,0,5,1,4);
    QuickRaceOppoent.addOppoent(1,2,4,1,0,0,0,5,0,1);
    QuickRaceOppoent.addOppoent(1,2,4,3,1,1,1,3,0,3);
    QuickRaceOppoent.addOppoent(1,2,10,2,1,0,2,0,0,3);
    QuickRaceOppoent.addOppoent(1,2,11,6,2,0,0,2,1,1);
    // Run with first argument 2 and second argument 0: this call and the next 19. From here on the
    // third argument also takes 0, and its range grows well beyond the values used in the runs
    // with first argument 1.
    QuickRaceOppoent.addOppoent(2,0,0,0,2,1,0,3,0,0);
    QuickRaceOppoent.addOppoent(2,0,1,6,2,1,1,4,5,5);
    QuickRaceOppoent.addOppoent(2,0,2,6,3,3,1,1,3,1);
    QuickRaceOppoent.addOppoent(2,0,3,5,4,5,4,5,5,4);
    QuickRaceOppoent.addOppoent(2,0,4,4,4,0,2,1,2,5);
    QuickRaceOppoent.addOppoent(2,0,6,6,0,1,1,0,0,1);
    QuickRaceOppoent.addOppoent(2,0,7,6,0,0,0,1,5,1);
    QuickRaceOppoent.addOppoent(2,0,8,6,0,0,0,4,2,2);
    QuickRaceOppoent.addOppoent(2,0,9,6,2,0,0,0,0,0);
    QuickRaceOppoent.addOppoent(2,0,10,3,1,0,1,3,5,3);
    QuickRaceOppoent.addOppoent(2,0,11,5,1,0,2,5,2,2);
    QuickRaceOppoent.addOppoent(2,0,13,4,1,2,2,0,0,3);
    QuickRaceOppoent.addOppoent(2,0,14,2,0,0,0,2,0,1);
    QuickRaceOppoent.addOppoent(2,0,18,5,0,0,1,0,4,0);
    QuickRaceOppoent.addOppoent(2,0,0,6,3,1,4,0,0,2);
    QuickRaceOppoent.addOppoent(2,0,0,5,1,0,2,0,3,3);
    QuickRaceOppoent.addOppoent(2,0,0,5,0,2,3,0,3,1);
    QuickRaceOppoent.addOppoent(2,0,0,4,0,1,1,2,0,5);
    QuickRaceOppoent.addOppoent(2,0,1,2,2,1,5,0,4,5);
    QuickRaceOppoent.addOppoent(2,0,4,3,1,5,5,2,0,0);
    // Run with first argument 2 and second argument 1: this call and the next 19. The third
    // argument mostly rises call by call (0, 1, 2, 4, 5 and on up to 31), and the run ends with
    // another call using 0.
    QuickRaceOppoent.addOppoent(2,1,0,3,2,0,3,1,2,3);
    QuickRaceOppoent.addOppoent(2,1,1,3,5,0,3,3,5,3);
    QuickRaceOppoent.addOppoent(2,1,2,2,5,2,0,3,5,1);
    QuickRaceOppoent.addOppoent(2,1,4,1,4,5,2,1,3,4);
    QuickRaceOppoent.addOppoent(2,1,5,6,0,0,1,2,1,2);
    QuickRaceOppoent.addOppoent(2,1,6,4,2,3,0,2,0,0);
    QuickRaceOppoent.addOppoent(2,1,7,0,0,2,0,3,0,3);
    QuickRaceOppoent.addOppoent(2,1,8,3,1,1,1,1,2,3);
    QuickRaceOppoent.addOppoent(2,1,9,2,2,2,0,2,0,2);
    QuickRaceOppoent.addOppoent(2,1,10,2,3,3,4,3,0,4);
    QuickRaceOppoent.addOppoent(2,1,11,1,3,3,2,3,0,2);
    QuickRaceOppoent.addOppoent(2,1,12,1,0,1,4,0,0,0);
    QuickRaceOppoent.addOppoent(2,1,13,6,0,4,0,0,3,5);
    QuickRaceOppoent.addOppoent(2,1,14,0,1,3,1,0,0,3);
    QuickRaceOppoent.addOppoent(2,1,18,3,0,4,2,0,0,5);
    QuickRaceOppoent.addOppoent(2,1,19,5,0,2,0,0,0,0);
    QuickRaceOppoent.addOppoent(2,1,20,3,0,0,0,2,2,1);
    QuickRaceOppoent.addOppoent(2,1,23,5,0,0,0,2,1,0);
    QuickRaceOppoent.addOppoent(2,1,31,5,0,1,0,0,1,1);
    QuickRaceOppoent.addOppoent(2,1,0,5,1,0,5,2,3,3);
    // Run with first argument 2 and second argument 2: this call and the next 19. As above, the
    // third argument mostly rises and then drops back to 0 for the last two calls.
    QuickRaceOppoent.addOppoent(2,2,0,3,0,4,3,1,4,1);
    QuickRaceOppoent.addOppoent(2,2,1,5,3,5,4,5,3,0);
    QuickRaceOppoent.addOppoent(2,2,4,5,2,4,3,4,5,5);
    QuickRaceOppoent.addOppoent(2,2,5,3,1,1,1,0,1,0);
    QuickRaceOppoent.addOppoent(2,2,6,1,0,2,1,1,3,2);
    QuickRaceOppoent.addOppoent(2,2,7,2,1,4,2,0,2,1);
    QuickRaceOppoent.addOppoent(2,2,8,6,0,4,1,2,5,0);
    QuickRaceOppoent.addOppoent(2,2,9,1,0,2,3,5,1,3);
    QuickRaceOppoent.addOppoent(2,2,10,3,1,5,5,2,3,5);
    QuickRaceOppoent.addOppoent(2,2,11,2,1,5,3,3,2,1);
    QuickRaceOppoent.addOppoent(2,2,12,2,0,0,3,3,1,2);
    QuickRaceOppoent.addOppoent(2,2,13,3,1,5,5,2,1,3);
    QuickRaceOppoent.addOppoent(2,2,14,1,0,5,0,5,0,2);
    QuickRaceOppoent.addOppoent(2,2,18,6,0,3,2,3,3,3);
    QuickRaceOppoent.addOppoent(2,2,19,3,0,1,1,0,2,0);
    QuickRaceOppoent.addOppoent(2,2,20,1,0,2,1,1,0,1);
    QuickRaceOppoent.addOppoent(2,2,23,4,0,1,1,1,1,1);
    QuickRaceOppoent.addOppoent(2,2,31,4,0,2,1,0,1,0);
    QuickRaceOppoent.addOppoent(2,2,0,0,2,1,3,1,5,3);
    QuickRaceOppoent.addOppoent(2,2,0,4,2,3,1,3,1,0);
    // Run with first argument 3 and second argument 0: this call and the next 19. The third
    // argument goes from 0 up to 31 in order within this run.
    QuickRaceOppoent.addOppoent(3,0,0,5,4,4,0,0,2,4);
    QuickRaceOppoent.addOppoent(3,0,4,6,5,3,2,3,4,5);
    QuickRaceOppoent.addOppoent(3,0,5,4,3,0,1,2,2,2);
    QuickRaceOppoent.addOppoent(3,0,6,1,3,3,1,2,1,3);
    QuickRaceOppoent.addOppoent(3,0,7,5,1,5,1,4,0,5);
    QuickRaceOppoent.addOppoent(3,0,8,6,2,4,0,3,1,5);
    QuickRaceOppoent.addOppoent(3,0,9,2,0,4,2,5,5,5);
    QuickRaceOppoent.addOppoent(3,0,10,1,5,5,5,0,1,3);
    QuickRaceOppoent.addOppoent(3,0,11,5,5,4,1,3,2,4);
    QuickRaceOppoent.addOppoent(3,0,12,0,0,0,4,2,5,2);
    QuickRaceOppoent.addOppoent(3,0,13,3,5,2,5,3,0,4);
    QuickRaceOppoent.addOppoent(3,0,14,6,0,3,5,1,4,5);
    QuickRaceOppoent.addOppoent(3,0,15,0,0,1,2,1,0,2);
    QuickRaceOppoent.addOppoent(3,0,16,0,0,1,1,1,0,2);
    QuickRaceOppoent.addOppoent(3,0,18,6,3,0,4,0,3,3);
    QuickRaceOppoent.addOppoent(3,0,19,2,1,2,3,0,2,2);
    QuickRaceOppoent.addOppoent(3,0,20,3,0,0,4,1,0,3);
    QuickRaceOppoent.addOppoent(3,0,23,4,3,1,0,0,1,1);
    QuickRaceOppoent.addOppoent(3,0,25,0,1,3,0,0,0,1);
    QuickRaceOppoent.addOppoent(3,0,31,3,0,1,2,0,3,0);
    // Run with first argument 3 and second argument 1: this call and the next 19. The third
    // argument climbs to 31 and then repeats 0 twice in the last two calls.
    QuickRaceOppoent.addOppoent(3,1,0,1,3,4,5,0,3,2);
    QuickRaceOppoent.addOppoent(3,1,5,4,1,3,3,0,4,1);
    QuickRaceOppoent.addOppoent(3,1,6,5,2,3,1,5,3,5);
    QuickRaceOppoent.addOppoent(3,1,7,6,1,4,3,4,3,4);
    QuickRaceOppoent.addOppoent(3,1,8,3,3,3,3,2,2,0);
    QuickRaceOppoent.addOppoent(3,1,9,2,4,4,0,3,3,4);
    QuickRaceOppoent.addOppoent(3,1,10,3,5,3,5,4,4,2);
    QuickRaceOppoent.addOppoent(3,1,11,0,4,3,4,5,4,4);
    QuickRaceOppoent.addOppoent(3,1,12,5,0,3,3,5,2,0);
    QuickRaceOppoent.addOppoent(3,1,13,2,4,2,2,4,5,3);
    QuickRaceOppoent.addOppoent(3,1,14,2,4,0,3,4,4,4);
    QuickRaceOppoent.addOppoent(3,1,15,4,0,1,1,1,3,0);
    QuickRaceOppoent.addOppoent(3,1,18,2,1,4,1,5,3,4);
    QuickRaceOppoent.addOppoent(3,1,19,0,1,0,1,5,2,2);
    QuickRaceOppoent.addOppoent(3,1,20,3,2,1,2,2,2,3);
    QuickRaceOppoent.addOppoent(3,1,23,3,3,1,2,4,0,0);
    QuickRaceOppoent.addOppoent(3,1,25,5,0,1,0,3,2,1);
    QuickRaceOppoent.addOppoent(3,1,31,2,1,2,2,2,1,5);
    QuickRaceOppoent.addOppoent(3,1,0,6,2,5,3,2,3,1);
    QuickRaceOppoent.addOppoent(3,1,0,3,4,1,2,3,5,0);
    // Run with first argument 3 and second argument 2: this call and the next 19. The third
    // argument climbs to 31, and the tail of the run goes back to earlier values (0, 8, 14).
    QuickRaceOppoent.addOppoent(3,2,0,0,2,2,4,5,2,2);
    QuickRaceOppoent.addOppoent(3,2,5,1,1,4,1,3,4,0);
    QuickRaceOppoent.addOppoent(3,2,7,2,3,1,0,5,3,4);
    QuickRaceOppoent.addOppoent(3,2,8,3,2,5,3,2,1,5);
    QuickRaceOppoent.addOppoent(3,2,10,1,5,4,5,4,5,4);
    QuickRaceOppoent.addOppoent(3,2,12,1,2,4,1,3,5,0);
    QuickRaceOppoent.addOppoent(3,2,13,0,1,5,5,5,5,5);
    QuickRaceOppoent.addOppoent(3,2,14,0,5,1,0,4,3,4);
    QuickRaceOppoent.addOppoent(3,2,18,5,3,3,3,5,5,0);
    QuickRaceOppoent.addOppoent(3,2,19,5,0,3,2,5,3,1);
    QuickRaceOppoent.addOppoent(3,2,20,0,2,2,3,3,2,2);
    QuickRaceOppoent.addOppoent(3,2,23,0,3,2,1,1,2,1);
    QuickRaceOppoent.addOppoent(3,2,25,1,0,2,1,2,3,0);
    QuickRaceOppoent.addOppoent(3,2,31,1,2,3,1,1,3,2);
    QuickRaceOppoent.addOppoent(3,2,0,6,4,2,3,5,2,4);
    QuickRaceOppoent.addOppoent(3,2,0,3,4,2,1,4,5,4);
    QuickRaceOppoent.addOppoent(3,2,0,0,4,3,2,2,4,1);
    QuickRaceOppoent.addOppoent(3,2,0,2,5,2,2,3,4,0);
    QuickRaceOppoent.addOppoent(3,2,8,4,4,3,1,4,2,1);
    QuickRaceOppoent.addOppoent(3,2,14,0,4,2,3,3,3,4);
    // Run with first argument 4 and second argument 0: this call and the next 19. The third
    // argument rises from 0 to 31 in order.
    QuickRaceOppoent.addOppoent(4,0,0,5,5,2,4,1,5,3);
    QuickRaceOppoent.addOppoent(4,0,5,1,3,5,0,2,4,5);
    QuickRaceOppoent.addOppoent(4,0,6,6,1,5,2,4,5,5);
    QuickRaceOppoent.addOppoent(4,0,7,5,3,5,1,3,3,3);
    QuickRaceOppoent.addOppoent(4,0,8,1,4,3,0,4,5,1);
    QuickRaceOppoent.addOppoent(4,0,9,0,4,4,2,5,5,3);
    QuickRaceOppoent.addOppoent(4,0,12,1,5,5,5,5,0,5);
    QuickRaceOppoent.addOppoent(4,0,13,1,5,5,3,5,4,5);
    QuickRaceOppoent.addOppoent(4,0,14,1,4,5,4,2,2,1);
    QuickRaceOppoent.addOppoent(4,0,15,0,1,5,4,0,1,4);
    QuickRaceOppoent.addOppoent(4,0,16,0,2,5,5,2,0,4);
    QuickRaceOppoent.addOppoent(4,0,18,6,4,4,5,3,2,2);
    QuickRaceOppoent.addOppoent(4,0,19,2,5,5,1,4,2,2);
    QuickRaceOppoent.addOppoent(4,0,20,6,2,3,0,5,3,5);
    QuickRaceOppoent.addOppoent(4,0,23,3,2,1,4,3,3,3);
    QuickRaceOppoent.addOppoent(4,0,25,6,3,5,3,2,1,1);
    QuickRaceOppoent.addOppoent(4,0,27,1,0,1,0,1,0,0);
    QuickRaceOppoent.addOppoent(4,0,28,5,1,0,0,1,0,0);
    QuickRaceOppoent.addOppoent(4,0,29,3,0,0,0,1,0,1);
    QuickRaceOppoent.addOppoent(4,0,31,4,1,4,5,3,0,2);
    // Run with first argument 4 and second argument 1: this call and the next 19. After the rise
    // to 31 come five calls with 0 and one with 23.
    QuickRaceOppoent.addOppoent(4,1,0,2,5,4,5,5,3,2);
    QuickRaceOppoent.addOppoent(4,1,5,2,4,5,1,4,3,3);
    QuickRaceOppoent.addOppoent(4,1,7,4,4,4,5,5,3,5);
    QuickRaceOppoent.addOppoent(4,1,8,3,2,5,5,5,1,1);
    QuickRaceOppoent.addOppoent(4,1,12,1,5,5,5,5,4,0);
    QuickRaceOppoent.addOppoent(4,1,14,3,5,5,5,5,5,0);
    QuickRaceOppoent.addOppoent(4,1,15,1,2,3,4,3,4,4);
    QuickRaceOppoent.addOppoent(4,1,16,0,5,2,1,4,3,3);
    QuickRaceOppoent.addOppoent(4,1,18,0,3,4,5,5,5,5);
    QuickRaceOppoent.addOppoent(4,1,19,5,5,4,4,4,5,5);
    QuickRaceOppoent.addOppoent(4,1,20,0,5,2,4,4,5,1);
    QuickRaceOppoent.addOppoent(4,1,23,3,4,2,1,4,4,1);
    QuickRaceOppoent.addOppoent(4,1,25,0,5,1,4,2,4,4);
    QuickRaceOppoent.addOppoent(4,1,31,2,3,1,5,5,5,5);
    QuickRaceOppoent.addOppoent(4,1,0,0,4,1,5,5,4,3);
    QuickRaceOppoent.addOppoent(4,1,0,6,5,2,5,5,5,4);
    QuickRaceOppoent.addOppoent(4,1,0,0,4,3,5,5,4,0);
    QuickRaceOppoent.addOppoent(4,1,0,3,5,4,3,5,5,3);
    QuickRaceOppoent.addOppoent(4,1,0,5,5,5,0,5,5,4);
    QuickRaceOppoent.addOppoent(4,1,23,0,0,5,2,3,3,4);
    // Run with first argument 4 and second argument 2: this call and the next 19. Most later calls
    // use 23 as the third argument, so several entries share that value.
    QuickRaceOppoent.addOppoent(4,2,0,0,3,5,4,5,5,5);
    QuickRaceOppoent.addOppoent(4,2,5,0,4,5,5,5,4,4);
    QuickRaceOppoent.addOppoent(4,2,8,0,4,4,4,5,5,3);
    QuickRaceOppoent.addOppoent(4,2,20,0,5,5,4,5,3,0);
    // Same values as two later calls in this run, which makes three identical calls in total.
    QuickRaceOppoent.addOppoent(4,2,23,1,5,5,3,2,5,3);
    QuickRaceOppoent.addOppoent(4,2,31,1,5,5,2,3,5,0);
    QuickRaceOppoent.addOppoent(4,2,0,0,5,4,4,5,5,3);
    QuickRaceOppoent.addOppoent(4,2,0,2,5,4,4,5,4,5);
    // Same values as a later call in this run. Neither copy is skipped by init.
    QuickRaceOppoent.addOppoent(4,2,23,0,5,4,5,3,4,3);
    // Second of three calls with these exact values.
    QuickRaceOppoent.addOppoent(4,2,23,1,5,5,3,2,5,3);
    QuickRaceOppoent.addOppoent(4,2,23,3,5,3,4,5,4,5);
    QuickRaceOppoent.addOppoent(4,2,23,1,5,4,5,3,4,1);
    // Third call with these exact values in this run.
    QuickRaceOppoent.addOppoent(4,2,23,1,5,5,3,2,5,3);
    QuickRaceOppoent.addOppoent(4,2,23,2,2,4,3,5,4,3);
    QuickRaceOppoent.addOppoent(4,2,23,3,5,3,5,3,4,4);
    QuickRaceOppoent.addOppoent(4,2,23,4,5,4,5,4,3,3);
    // Same values as an earlier call in this run.
    QuickRaceOppoent.addOppoent(4,2,23,0,5,4,5,3,4,3);
    QuickRaceOppoent.addOppoent(4,2,23,0,5,5,1,5,2,2);
    QuickRaceOppoent.addOppoent(4,2,31,1,5,5,1,5,3,3);
    QuickRaceOppoent.addOppoent(4,2,31,0,5,3,3,4,5,4);
    // Run with first argument 5 and second argument 0: this call and the next 19. Here the third
    // argument starts at 5 and climbs to 36, and the run closes with two more calls using 5.
    QuickRaceOppoent.addOppoent(5,0,5,0,5,3,5,4,5,5);
    QuickRaceOppoent.addOppoent(5,0,15,0,5,5,2,3,5,1);
    QuickRaceOppoent.addOppoent(5,0,16,2,3,4,5,5,1,3);
    QuickRaceOppoent.addOppoent(5,0,17,6,2,3,4,1,0,0);
    QuickRaceOppoent.addOppoent(5,0,19,1,5,4,5,5,3,5);
    QuickRaceOppoent.addOppoent(5,0,20,4,5,5,5,3,5,4);
    QuickRaceOppoent.addOppoent(5,0,21,5,0,1,2,2,4,4);
    QuickRaceOppoent.addOppoent(5,0,22,5,1,0,4,0,2,3);
    QuickRaceOppoent.addOppoent(5,0,23,5,5,5,5,3,4,3);
    QuickRaceOppoent.addOppoent(5,0,24,1,1,3,3,0,4,5);
    QuickRaceOppoent.addOppoent(5,0,25,0,5,5,5,3,3,3);
    QuickRaceOppoent.addOppoent(5,0,27,4,0,5,3,0,0,2);
    QuickRaceOppoent.addOppoent(5,0,28,4,0,5,1,0,0,0);
    QuickRaceOppoent.addOppoent(5,0,29,0,0,1,4,2,0,5);
    QuickRaceOppoent.addOppoent(5,0,30,2,1,0,4,5,4,0);
    QuickRaceOppoent.addOppoent(5,0,31,2,5,4,5,3,4,4);
    QuickRaceOppoent.addOppoent(5,0,33,3,2,1,2,0,0,5);
    QuickRaceOppoent.addOppoent(5,0,36,4,2,0,1,2,4,3);
    // Same values as the first call of this run.
    QuickRaceOppoent.addOppoent(5,0,5,0,5,3,5,4,5,5);
    QuickRaceOppoent.addOppoent(5,0,5,0,5,5,3,5,4,5);
    // Run with first argument 5 and second argument 1: this call and the next 19. The third
    // argument climbs from 17 to 36 and then falls back to 17 for a block of repeats.
    QuickRaceOppoent.addOppoent(5,1,17,4,2,1,1,5,1,3);
    QuickRaceOppoent.addOppoent(5,1,21,6,2,0,2,4,4,3);
    QuickRaceOppoent.addOppoent(5,1,22,6,0,2,1,5,4,1);
    QuickRaceOppoent.addOppoent(5,1,23,4,4,5,5,5,5,4);
    QuickRaceOppoent.addOppoent(5,1,24,0,0,2,5,4,5,2);
    QuickRaceOppoent.addOppoent(5,1,27,5,0,4,1,1,3,1);
    QuickRaceOppoent.addOppoent(5,1,28,6,3,1,1,2,4,3);
    QuickRaceOppoent.addOppoent(5,1,29,6,2,1,2,3,1,0);
    QuickRaceOppoent.addOppoent(5,1,30,3,1,4,4,3,3,2);
    QuickRaceOppoent.addOppoent(5,1,33,2,1,0,1,2,4,3);
    QuickRaceOppoent.addOppoent(5,1,36,4,1,4,2,2,5,5);
    // Starts six calls in a row whose third argument is 17, each with different later values.
    QuickRaceOppoent.addOppoent(5,1,17,6,2,1,0,3,3,5);
    QuickRaceOppoent.addOppoent(5,1,17,4,2,2,3,4,1,4);
    QuickRaceOppoent.addOppoent(5,1,17,6,1,1,0,4,5,2);
    QuickRaceOppoent.addOppoent(5,1,17,2,0,1,0,5,4,0);
    QuickRaceOppoent.addOppoent(5,1,17,6,0,4,1,4,1,2);
    QuickRaceOppoent.addOppoent(5,1,17,3,2,3,2,0,3,1);
    QuickRaceOppoent.addOppoent(5,1,27,6,1,3,4,0,4,2);
    QuickRaceOppoent.addOppoent(5,1,28,5,2,3,3,3,2,5);
    QuickRaceOppoent.addOppoent(5,1,36,0,4,0,1,5,3,2);
    // Run with first argument 5 and second argument 2: this call and the next 19, ending the calls
    // whose first argument is 5.
    QuickRaceOppoent.addOppoent(5,2,17,5,3,3,1,3,3,1);
    QuickRaceOppoent.addOppoent(5,2,21,3,1,4,2,2,5,1);
    QuickRaceOppoent.addOppoent(5,2,22,1,1,4,1,3,3,3);
    QuickRaceOppoent.addOppoent(5,2,24,0,1,5,3,2,5,1);
    QuickRaceOppoent.addOppoent(5,2,27,2,1,2,3,3,4,5);
    QuickRaceOppoent.addOppoent(5,2,28,6,2,2,0,5,4,4);
    QuickRaceOppoent.addOppoent(5,2,29,2,1,3,2,3,1,2);
    QuickRaceOppoent.addOppoent(5,2,33,0,0,2,2,4,1,1);
    QuickRaceOppoent.addOppoent(5,2,36,0,1,4,2,5,4,3);
    QuickRaceOppoent.addOppoent(5,2,17,3,3,1,1,4,3,2);
    QuickRaceOppoent.addOppoent(5,2,17,5,0,2,3,5,3,4);
    QuickRaceOppoent.addOppoent(5,2,17,6,0,3,2,5,2,5);
    QuickRaceOppoent.addOppoent(5,2,17,1,3,4,1,1,4,0);
    QuickRaceOppoent.addOppoent(5,2,17,1,1,5,0,2,4,3);
    QuickRaceOppoent.addOppoent(5,2,27,1,1,2,3,4,2,5);
    QuickRaceOppoent.addOppoent(5,2,28,0,2,2,5,1,4,3);
    QuickRaceOppoent.addOppoent(5,2,28,4,4,3,2,1,5,3);
    QuickRaceOppoent.addOppoent(5,2,28,0,1,2,5,5,1,3);
    QuickRaceOppoent.addOppoent(5,2,29,5,3,1,0,3,1,4);
    QuickRaceOppoent.addOppoent(5,2,33,6,0,2,2,3,4,4);
    // Run with first argument 6 and second argument 0: this call and the next 19. The third
    // argument climbs from 17 to 39, and the last five calls all use 17.
    QuickRaceOppoent.addOppoent(6,0,17,0,4,2,4,3,3,4);
    QuickRaceOppoent.addOppoent(6,0,21,1,4,0,4,5,2,4);
    QuickRaceOppoent.addOppoent(6,0,22,2,2,1,2,5,5,5);
    QuickRaceOppoent.addOppoent(6,0,24,0,4,1,3,1,5,5);
    QuickRaceOppoent.addOppoent(6,0,27,2,0,4,4,2,5,5);
    QuickRaceOppoent.addOppoent(6,0,28,3,5,2,2,5,0,1);
    QuickRaceOppoent.addOppoent(6,0,29,0,4,0,2,0,2,4);
    QuickRaceOppoent.addOppoent(6,0,30,6,4,0,4,4,5,0);
    QuickRaceOppoent.addOppoent(6,0,32,1,2,0,2,4,0,1);
    QuickRaceOppoent.addOppoent(6,0,33,5,1,1,4,5,0,5);
    QuickRaceOppoent.addOppoent(6,0,34,3,1,2,1,2,5,1);
    QuickRaceOppoent.addOppoent(6,0,36,2,3,4,1,4,3,5);
    QuickRaceOppoent.addOppoent(6,0,37,3,0,3,0,0,2,3);
    QuickRaceOppoent.addOppoent(6,0,38,0,0,0,0,0,5,1);
    QuickRaceOppoent.addOppoent(6,0,39,2,0,3,3,0,0,3);
    QuickRaceOppoent.addOppoent(6,0,17,1,5,2,0,4,1,3);
    QuickRaceOppoent.addOppoent(6,0,17,2,4,4,1,1,1,4);
    QuickRaceOppoent.addOppoent(6,0,17,2,5,2,2,2,2,5);
    QuickRaceOppoent.addOppoent(6,0,17,3,5,3,0,2,1,3);
    QuickRaceOppoent.addOppoent(6,0,17,1,4,5,1,0,3,1);
    // Run with first argument 6 and second argument 1: this call and the next 19.
    QuickRaceOppoent.addOppoent(6,1,17,6,0,4,4,5,5,3);
    QuickRaceOppoent.addOppoent(6,1,21,4,3,4,3,5,4,0);
    QuickRaceOppoent.addOppoent(6,1,22,3,3,4,4,5,2,4);
    QuickRaceOppoent.addOppoent(6,1,24,1,5,4,5,3,3,1);
    QuickRaceOppoent.addOppoent(6,1,27,5,1,5,2,5,3,3);
    QuickRaceOppoent.addOppoent(6,1,28,2,5,3,1,5,4,3);
    QuickRaceOppoent.addOppoent(6,1,29,3,0,0,4,3,4,4);
    QuickRaceOppoent.addOppoent(6,1,33,4,4,4,1,1,5,0);
    QuickRaceOppoent.addOppoent(6,1,34,1,2,2,1,4,2,1);
    QuickRaceOppoent.addOppoent(6,1,37,2,0,3,0,5,2,1);
    QuickRaceOppoent.addOppoent(6,1,38,3,0,2,0,5,3,1);
    QuickRaceOppoent.addOppoent(6,1,39,0,2,3,1,2,2,3);
    QuickRaceOppoent.addOppoent(6,1,17,6,4,4,2,5,3,0);
    QuickRaceOppoent.addOppoent(6,1,17,1,5,2,1,5,3,4);
    // Same values as the first call of this run.
    QuickRaceOppoent.addOppoent(6,1,17,6,0,4,4,5,5,3);
    QuickRaceOppoent.addOppoent(6,1,17,6,2,5,0,5,4,0);
    QuickRaceOppoent.addOppoent(6,1,27,3,4,4,5,2,3,3);
    QuickRaceOppoent.addOppoent(6,1,29,1,3,4,0,2,2,5);
    QuickRaceOppoent.addOppoent(6,1,33,5,2,2,1,4,5,4);
    QuickRaceOppoent.addOppoent(6,1,33,6,0,2,5,4,5,0);
    // Run with first argument 6 and second argument 2: this call and the next 19. Only 27, 29 and
    // 33 appear as the third argument.
    QuickRaceOppoent.addOppoent(6,2,27,0,3,5,3,5,4,3);
    QuickRaceOppoent.addOppoent(6,2,29,4,2,4,1,5,2,4);
    QuickRaceOppoent.addOppoent(6,2,33,1,5,2,0,4,4,4);
    // Starts eleven calls in a row whose third argument is 29.
    QuickRaceOppoent.addOppoent(6,2,29,5,2,0,2,5,3,5);
    QuickRaceOppoent.addOppoent(6,2,29,1,0,3,5,5,2,5);
    QuickRaceOppoent.addOppoent(6,2,29,4,2,5,4,5,2,0);
    QuickRaceOppoent.addOppoent(6,2,29,0,3,4,0,4,3,3);
    QuickRaceOppoent.addOppoent(6,2,29,5,2,2,2,5,2,4);
    QuickRaceOppoent.addOppoent(6,2,29,0,3,1,3,5,2,0);
    QuickRaceOppoent.addOppoent(6,2,29,6,2,4,2,3,5,2);
    QuickRaceOppoent.addOppoent(6,2,29,4,3,3,0,3,4,2);
    QuickRaceOppoent.addOppoent(6,2,29,5,4,4,0,3,3,2);
    QuickRaceOppoent.addOppoent(6,2,29,5,3,3,1,3,4,3);
    // Same values as the second call of this run.
    QuickRaceOppoent.addOppoent(6,2,29,4,2,4,1,5,2,4);
    QuickRaceOppoent.addOppoent(6,2,33,4,2,5,2,3,5,0);
    QuickRaceOppoent.addOppoent(6,2,33,4,0,4,3,5,5,2);
    QuickRaceOppoent.addOppoent(6,2,33,1,3,2,4,4,5,0);
    QuickRaceOppoent.addOppoent(6,2,33,5,5,3,1,4,3,0);
    QuickRaceOppoent.addOppoent(6,2,33,2,1,5,3,3,5,3);
    QuickRaceOppoent.addOppoent(6,2,33,0,2,5,4,5,2,2);
    // Run with first argument 7 and second argument 0: this call and the next 19. The third
    // argument climbs from 17 to 41, and the last four calls use 17.
    QuickRaceOppoent.addOppoent(7,0,17,2,4,4,5,5,4,3);
    QuickRaceOppoent.addOppoent(7,0,21,5,5,4,2,5,5,2);
    QuickRaceOppoent.addOppoent(7,0,22,2,4,5,4,5,4,3);
    QuickRaceOppoent.addOppoent(7,0,26,6,4,3,5,0,3,4);
    QuickRaceOppoent.addOppoent(7,0,27,4,5,5,5,4,3,5);
    QuickRaceOppoent.addOppoent(7,0,28,6,5,5,5,5,4,4);
    QuickRaceOppoent.addOppoent(7,0,29,6,5,1,3,4,5,2);
    QuickRaceOppoent.addOppoent(7,0,32,3,0,3,5,5,4,2);
    QuickRaceOppoent.addOppoent(7,0,33,0,5,3,4,2,4,4);
    QuickRaceOppoent.addOppoent(7,0,34,0,3,4,5,3,3,4);
    QuickRaceOppoent.addOppoent(7,0,35,6,1,1,4,3,1,0);
    QuickRaceOppoent.addOppoent(7,0,37,1,3,3,4,2,4,3);
    QuickRaceOppoent.addOppoent(7,0,38,2,5,5,1,4,3,4);
    QuickRaceOppoent.addOppoent(7,0,39,6,4,3,1,4,5,4);
    QuickRaceOppoent.addOppoent(7,0,40,0,3,1,1,1,1,3);
    QuickRaceOppoent.addOppoent(7,0,41,1,2,5,4,2,0,0);
    QuickRaceOppoent.addOppoent(7,0,17,0,4,4,3,5,5,2);
    QuickRaceOppoent.addOppoent(7,0,17,0,5,5,5,5,4,3);
    QuickRaceOppoent.addOppoent(7,0,17,2,5,3,3,5,5,2);
    // Same values as the call three lines up.
    QuickRaceOppoent.addOppoent(7,0,17,0,4,4,3,5,5,2);
    // Run with first argument 7 and second argument 1: this call and the next 19. Only values from
    // 26 to 41 appear as the third argument.
    QuickRaceOppoent.addOppoent(7,1,26,0,1,5,4,3,5,4);
    QuickRaceOppoent.addOppoent(7,1,29,1,3,5,2,5,5,3);
    QuickRaceOppoent.addOppoent(7,1,32,2,5,5,3,5,4,0);
    QuickRaceOppoent.addOppoent(7,1,35,3,3,0,2,5,1,0);
    QuickRaceOppoent.addOppoent(7,1,37,0,5,5,2,5,5,4);
    QuickRaceOppoent.addOppoent(7,1,39,0,5,5,4,5,3,5);
    QuickRaceOppoent.addOppoent(7,1,40,4,0,2,2,5,3,0);
    QuickRaceOppoent.addOppoent(7,1,41,0,2,4,1,4,1,5);
    QuickRaceOppoent.addOppoent(7,1,26,1,3,5,4,2,4,5);
    QuickRaceOppoent.addOppoent(7,1,26,1,3,1,2,3,4,5);
    QuickRaceOppoent.addOppoent(7,1,26,4,3,2,0,5,5,2);
    QuickRaceOppoent.addOppoent(7,1,35,5,4,5,3,2,3,0);
    QuickRaceOppoent.addOppoent(7,1,35,2,5,2,2,2,4,1);
    QuickRaceOppoent.addOppoent(7,1,35,4,2,4,5,3,1,1);
    QuickRaceOppoent.addOppoent(7,1,40,3,4,5,3,2,4,4);
    QuickRaceOppoent.addOppoent(7,1,40,2,1,4,5,3,3,1);
    QuickRaceOppoent.addOppoent(7,1,40,6,2,0,5,4,5,2);
    QuickRaceOppoent.addOppoent(7,1,41,4,3,5,4,0,3,0);
    QuickRaceOppoent.addOppoent(7,1,41,4,3,5,3,1,5,3);
    QuickRaceOppoent.addOppoent(7,1,41,3,0,3,0,4,1,2);
    // Run with first argument 7 and second argument 2: this call and the next 19, ending the calls
    // whose first argument is 7.
    QuickRaceOppoent.addOppoent(7,2,26,0,5,2,0,5,3,1);
    QuickRaceOppoent.addOppoent(7,2,35,0,1,2,3,5,4,0);
    QuickRaceOppoent.addOppoent(7,2,40,3,4,3,3,4,5,2);
    QuickRaceOppoent.addOppoent(7,2,41,2,4,0,2,3,4,4);
    QuickRaceOppoent.addOppoent(7,2,26,2,2,3,2,5,3,5);
    QuickRaceOppoent.addOppoent(7,2,26,3,3,3,4,5,3,3);
    QuickRaceOppoent.addOppoent(7,2,26,5,5,4,2,5,2,3);
    QuickRaceOppoent.addOppoent(7,2,26,2,3,3,5,5,3,1);
    QuickRaceOppoent.addOppoent(7,2,35,3,4,4,1,4,5,0);
    QuickRaceOppoent.addOppoent(7,2,35,4,4,3,3,4,5,1);
    QuickRaceOppoent.addOppoent(7,2,40,5,5,1,0,5,4,1);
    QuickRaceOppoent.addOppoent(7,2,40,5,5,2,1,4,5,3);
    QuickRaceOppoent.addOppoent(7,2,40,3,0,5,0,5,5,2);
    QuickRaceOppoent.addOppoent(7,2,41,6,3,2,1,4,2,3);
    QuickRaceOppoent.addOppoent(7,2,41,5,2,0,3,5,2,0);
    QuickRaceOppoent.addOppoent(7,2,41,1,3,2,0,4,5,1);
    QuickRaceOppoent.addOppoent(7,2,41,6,0,3,0,5,4,0);
    QuickRaceOppoent.addOppoent(7,2,41,1,4,2,0,3,4,2);
    QuickRaceOppoent.addOppoent(7,2,41,1,4,3,3,2,5,0);
    QuickRaceOppoent.addOppoent(7,2,41,1,3,5,5,4,2,5);
    // Run with first argument 8 and second argument 0: this call and the next 18, which makes 19
    // calls against 20 in every other run. Every call here passes 5 as the fifth argument and 0 as
    // the ninth, and the 19 calls hold only seven distinct rows.
    QuickRaceOppoent.addOppoent(8,0,26,5,5,5,2,4,0,4);
    QuickRaceOppoent.addOppoent(8,0,32,5,5,5,5,3,0,5);
    QuickRaceOppoent.addOppoent(8,0,40,3,5,0,5,0,0,5);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,5);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,5);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,4);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,5);
    // Same values as four later calls in this run, which makes five identical calls, the largest
    // set of repeats in the table.
    QuickRaceOppoent.addOppoent(8,0,26,3,5,1,5,4,0,3);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,4,4,2,0,5);
    QuickRaceOppoent.addOppoent(8,0,26,3,5,1,5,4,0,3);
    QuickRaceOppoent.addOppoent(8,0,26,3,5,1,5,4,0,3);
    QuickRaceOppoent.addOppoent(8,0,26,3,5,1,5,4,0,3);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,4);
    // Same values as the first call of this run, and as a call two lines down.
    QuickRaceOppoent.addOppoent(8,0,26,5,5,5,2,4,0,4);
    QuickRaceOppoent.addOppoent(8,0,26,2,5,2,5,2,0,4);
    QuickRaceOppoent.addOppoent(8,0,26,5,5,5,2,4,0,4);
    QuickRaceOppoent.addOppoent(8,0,26,3,5,1,5,4,0,3);
    // This call and the next repeat the second call of this run, which makes three copies.
    QuickRaceOppoent.addOppoent(8,0,32,5,5,5,5,3,0,5);
    QuickRaceOppoent.addOppoent(8,0,32,5,5,5,5,3,0,5);
    // Run with first argument 8 and second argument 1: this call and the next 19. The fifth
    // argument is 5 in all but two calls.
    QuickRaceOppoent.addOppoent(8,1,26,6,5,4,4,1,5,2);
    QuickRaceOppoent.addOppoent(8,1,32,5,5,5,2,5,5,4);
    QuickRaceOppoent.addOppoent(8,1,34,1,5,4,5,5,4,4);
    QuickRaceOppoent.addOppoent(8,1,35,4,5,0,5,3,0,3);
    QuickRaceOppoent.addOppoent(8,1,37,2,5,5,5,5,5,2);
    QuickRaceOppoent.addOppoent(8,1,38,4,5,5,5,5,4,4);
    QuickRaceOppoent.addOppoent(8,1,40,2,5,1,5,5,0,1);
    QuickRaceOppoent.addOppoent(8,1,41,5,5,5,5,0,2,3);
    QuickRaceOppoent.addOppoent(8,1,26,6,4,2,5,5,1,5);
    QuickRaceOppoent.addOppoent(8,1,26,1,5,0,5,4,1,5);
    QuickRaceOppoent.addOppoent(8,1,26,5,5,1,5,5,0,0);
    // Same values as the call two lines up.
    QuickRaceOppoent.addOppoent(8,1,26,1,5,0,5,4,1,5);
    QuickRaceOppoent.addOppoent(8,1,26,1,4,4,5,3,2,5);
    QuickRaceOppoent.addOppoent(8,1,26,5,5,5,5,2,1,4);
    QuickRaceOppoent.addOppoent(8,1,32,2,5,5,5,0,5,1);
    QuickRaceOppoent.addOppoent(8,1,35,0,5,4,4,1,0,2);
    QuickRaceOppoent.addOppoent(8,1,35,6,5,4,5,5,0,1);
    QuickRaceOppoent.addOppoent(8,1,35,2,5,3,5,0,0,3);
    QuickRaceOppoent.addOppoent(8,1,40,1,5,1,5,1,0,5);
    QuickRaceOppoent.addOppoent(8,1,40,2,5,3,5,5,0,2);
    // Run with first argument 8 and second argument 2: this call and the next 19. This is the
    // final run, and the last addOppoent call in the table ends it.
    QuickRaceOppoent.addOppoent(8,2,26,6,5,4,2,5,4,5);
    QuickRaceOppoent.addOppoent(8,2,35,5,5,3,0,5,5,1);
    QuickRaceOppoent.addOppoent(8,2,40,3,5,5,5,3,2,5);
    QuickRaceOppoent.addOppoent(8,2,41,5,5,4,5,1,3,4);
    QuickRaceOppoent.addOppoent(8,2,26,0,5,4,4,5,4,2);
    QuickRaceOppoent.addOppoent(8,2,26,1,5,5,2,5,4,4);
    QuickRaceOppoent.addOppoent(8,2,26,1,5,3,5,3,3,2);
    QuickRaceOppoent.addOppoent(8,2,26,2,5,5,5,5,3,1);
    QuickRaceOppoent.addOppoent(8,2,35,3,5,4,0,3,2,5);
    QuickRaceOppoent.addOppoent(8,2,35,4,5,1,5,2,2,5);
    QuickRaceOppoent.addOppoent(8,2,35,4,5,4,3,3,3,4);
    QuickRaceOppoent.addOppoent(8,2,35,1,4,4,4,3,4,3);
    QuickRaceOppoent.addOppoent(8,2,35,5,5,3,5,0,3,4);
    QuickRaceOppoent.addOppoent(8,2,35,4,5,1,5,3,4,2);
    QuickRaceOppoent.addOppoent(8,2,40,3,4,4,5,5,5,1);
    QuickRaceOppoent.addOppoent(8,2,40,4,5,3,4,4,3,3);
    QuickRaceOppoent.addOppoent(8,2,40,3,5,5,0,1,4,5);
    QuickRaceOppoent.addOppoent(8,2,41,5,5,3,5,4,4,3);
    QuickRaceOppoent.addOppoent(8,2,41,1,5,2,4,1,5,4);
    QuickRaceOppoent.addOppoent(8,2,41,5,5,4,3,1,5,4);
  }

 /// <summary>
 /// Empty virtual instance method. It does nothing and does not call init, so a subclass that
 /// overrides it starts with no behaviour to keep.
 /// </summary>
 public virtual void  Main (){}
	
}
