/*
 * Holds four static parallel tables of 42 floats, all indexed the same way. The tables stay null
 * until init runs. For each index they hold a timeBefore/timeAfter pair and a cashBefore/cashAfter
 * pair. Callers read the arrays directly by index. init allocates new arrays on every call and
 * sets every slot from 0 to 41, so no entry is left at its default zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Up_p : MonoBehaviour
{
	/// <summary>
	/// The field is static, so every Up_p instance and any other caller shares one copy.
	/// </summary>
	[NonSerialized]
	public static float[] timeBefore;
	
	[NonSerialized]
	public static float[] cashBefore;
	
	[NonSerialized]
	public static float[] timeAfter;
	
	[NonSerialized]
	public static float[] cashAfter;
	
	/// <summary>
	/// This must run before any array is read, because all four start null. Calling it again
	/// replaces the arrays and drops any values written into the old ones.
	/// </summary>
	public static void init()
	{
		// In every entry timeAfter is lower than timeBefore and cashAfter is higher than
		// cashBefore. For index 3, 15.36525 falls to 13.8 and 11000 rises to 31000.
		timeBefore = new float[42];
		timeAfter = new float[42];
		cashBefore = new float[42];
		cashAfter = new float[42];
		// Entries are written in order of falling timeBefore, not by index: from 15.36525 at index
		// 3 down to 9.73566 at index 40. Some neighbours share a value, such as indices 1 and 2 at
		// 15.20126 and indices 8 and 14 at 13.60138.
		timeBefore[3] = 15.36525f;
		timeAfter[3] = 13.8f;
		cashBefore[3] = 11000;
		cashAfter[3] = 31000;
		timeBefore[1] = 15.20126f;
		timeAfter[1] = 11.88f;
		cashBefore[1] = 13000;
		cashAfter[1] = 65000;
		timeBefore[2] = 15.20126f;
		timeAfter[2] = 12.2f;
		cashBefore[2] = 13550;
		cashAfter[2] = 78000;
		timeBefore[0] = 15.09327f;
		timeAfter[0] = 10;
		cashBefore[0] = 31000;
		cashAfter[0] = 160000;
		timeBefore[4] = 14.98f;
		timeAfter[4] = 11.9f;
		cashBefore[4] = 14000;
		cashAfter[4] = 110000;
		timeBefore[10] = 14.79f;
		timeAfter[10] = 11.35f;
		cashBefore[10] = 15000;
		cashAfter[10] = 90000;
		timeBefore[11] = 14.69f;
		timeAfter[11] = 11.4f;
		cashBefore[11] = 14000;
		cashAfter[11] = 119000;
		timeBefore[13] = 14.00135f;
		timeAfter[13] = 10.844016f;
		cashBefore[13] = 29000;
		cashAfter[13] = 120000;
		timeBefore[7] = 13.89736f;
		timeAfter[7] = 10.233656f;
		cashBefore[7] = 29000;
		cashAfter[7] = 240000;
		timeBefore[8] = 13.60138f;
		timeAfter[8] = 10.04445f;
		cashBefore[8] = 31000;
		cashAfter[8] = 220000;
		timeBefore[14] = 13.60138f;
		timeAfter[14] = 10.657309f;
		cashBefore[14] = 31000;
		cashAfter[14] = 170000;
		timeBefore[18] = 13.49539f;
		timeAfter[18] = 10.488311f;
		cashBefore[18] = 31000;
		cashAfter[18] = 160000;
		timeBefore[9] = 13.2994f;
		timeAfter[9] = 11.201044f;
		cashBefore[9] = 31000;
		cashAfter[9] = 190000;
		timeBefore[6] = 13.2654f;
		timeAfter[6] = 11.155134f;
		cashBefore[6] = 31000;
		cashAfter[6] = 240000;
		timeBefore[12] = 13.10942f;
		timeAfter[12] = 10.7f;
		cashBefore[12] = 31000;
		cashAfter[12] = 230000;
		timeBefore[31] = 12.90343f;
		timeAfter[31] = 9.817703f;
		cashBefore[31] = 70000;
		cashAfter[31] = 240000;
		timeBefore[23] = 12.89943f;
		timeAfter[23] = 9.770532f;
		cashBefore[23] = 70000;
		cashAfter[23] = 220000;
		timeBefore[5] = 12.84543f;
		timeAfter[5] = 10.283767f;
		cashBefore[5] = 70000;
		cashAfter[5] = 220000;
		timeBefore[19] = 12.80144f;
		timeAfter[19] = 10.242254f;
		cashBefore[19] = 70000;
		cashAfter[19] = 210000;
		timeBefore[20] = 12.79744f;
		timeAfter[20] = 10.126021f;
		cashBefore[20] = 70000;
		cashAfter[20] = 230000;
		timeBefore[15] = 12.46146f;
		timeAfter[15] = 9.984284f;
		cashBefore[15] = 90000;
		cashAfter[15] = 240000;
		timeBefore[25] = 12.29947f;
		timeAfter[25] = 10.047723f;
		cashBefore[25] = 100000;
		cashAfter[25] = 230000;
		timeBefore[16] = 12.20148f;
		timeAfter[16] = 10.16062f;
		cashBefore[16] = 110000;
		cashAfter[16] = 260000;
		timeBefore[24] = 12.20148f;
		timeAfter[24] = 8.353011f;
		cashBefore[24] = 230000;
		cashAfter[24] = 880632;
		timeBefore[17] = 11.82551f;
		timeAfter[17] = 8.498627f;
		cashBefore[17] = 260000;
		// Between 2^20 and 2^21 a float is spaced 0.125 apart, so 1.0702241e+6f is stored as
		// 1070224.125 rather than 1070224.1. Other cashAfter values of this size are rounded the
		// same way.
		cashAfter[17] = 1.0702241e+6f;
		timeBefore[21] = 11.80951f;
		timeAfter[21] = 8.386265f;
		cashBefore[21] = 260000;
		cashAfter[21] = 1.0804089e+6f;
		timeBefore[30] = 11.69952f;
		timeAfter[30] = 9.125681f;
		cashBefore[30] = 230000;
		cashAfter[30] = 1.0617135e+6f;
		timeBefore[33] = 11.50753f;
		timeAfter[33] = 7.7341485f;
		cashBefore[33] = 230000;
		cashAfter[33] = 1.1398812e+6f;
		timeBefore[36] = 11.36154f;
		timeAfter[36] = 8.914319f;
		cashBefore[36] = 260000;
		cashAfter[36] = 877027.9f;
		timeBefore[28] = 11.23955f;
		timeAfter[28] = 8.447914f;
		cashBefore[28] = 230000;
		cashAfter[28] = 806844.8f;
		timeBefore[29] = 11.21955f;
		timeAfter[29] = 7.3781633f;
		cashBefore[29] = 230000;
		cashAfter[29] = 1.296383e+6f;
		timeBefore[22] = 11.10756f;
		timeAfter[22] = 8.426624f;
		cashBefore[22] = 260000;
		cashAfter[22] = 1.1733645e+6f;
		timeBefore[27] = 11.10356f;
		timeAfter[27] = 7.9903913f;
		cashBefore[27] = 230000;
		cashAfter[27] = 1.0797458e+6f;
		timeBefore[37] = 11.09956f;
		timeAfter[37] = 7.3379574f;
		cashBefore[37] = 510000;
		cashAfter[37] = 1.4021684e+6f;
		timeBefore[32] = 11.00157f;
		timeAfter[32] = 7.4251842f;
		cashBefore[32] = 510000;
		cashAfter[32] = 1.4806576e+6f;
		timeBefore[34] = 11.00157f;
		timeAfter[34] = 7.487715f;
		cashBefore[34] = 510000;
		cashAfter[34] = 1.3981198e+6f;
		timeBefore[26] = 10.98357f;
		// Index 26 has the largest drop in the table, from 10.98357 to 6.4, which is about 4.58.
		timeAfter[26] = 6.4f;
		cashBefore[26] = 900000;
		cashAfter[26] = 2.3603335e+6f;
		timeBefore[38] = 10.71359f;
		timeAfter[38] = 7.68387f;
		cashBefore[38] = 510000;
		cashAfter[38] = 1.3689012e+6f;
		timeBefore[39] = 10.4976f;
		timeAfter[39] = 7.6466374f;
		cashBefore[39] = 510000;
		cashAfter[39] = 1.35323e+6f;
		timeBefore[41] = 9.915647f;
		timeAfter[41] = 6.33f;
		cashBefore[41] = 1100000;
		cashAfter[41] = 3.985648e+6f;
		timeBefore[35] = 9.899648f;
		timeAfter[35] = 6.25f;
		cashBefore[35] = 1800000;
		cashAfter[35] = 2.8916568e+6f;
		timeBefore[40] = 9.73566f;
		timeAfter[40] = 6.21f;
		// Index 40 ends the table with the lowest timeBefore and timeAfter values (9.73566 and
		// 6.21) and the highest cashBefore and cashAfter values (2000000 and 5262516).
		cashBefore[40] = 2000000;
		cashAfter[40] = 5.262516e+6f;
	}
	
	public virtual void Main()
	{
	}
}
