/**
 * This class specifies the z depth of each sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Depths {

	/// <summary>
	/// Filled once by the static constructor and read by GetDepth, so any new Depth member needs an
	/// entry here or its lookup throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<Depth,int> DepthsForEnumValue;

	//CamRelated
	public enum Depth
	{
		PodeaLayer11,
        PodeaLayer24,
        PodeaLayer37,
        PodeaLayer410,

        PereteLayer12,
        PereteLayer25,
        PereteLayer38,
        PereteLayer411,
        PereteLayer514,

        Geamuri16,
        Tavan99,

        Sina13,
        Sina26,
        Sina39,

        TintaUmbla13,
        TintaUmbla26,
        TintaUmbla39,
        
        TintaStatica12,
        TintaStatica25,
        TintaStatica39,
        TintaStatica415,

        //HUD
		BackgroundDepth,
		/// <summary>
		/// Enum members keep their default ordinals 0, 1, 2 and so on; the depth actually used is
		/// the dictionary number, not the ordinal.
		/// </summary>
		GunDepth_1,
		Depth0,
		DepthAdanc,
        Depth16

	}

	static Depths() {
		// Several members share a depth, e.g. Sina13 and TintaUmbla13 are both 3, and Sina39,
		// TintaUmbla39 and TintaStatica39 are all 9, so these sprites have no fixed order between
		// them.
		DepthsForEnumValue = new Dictionary<Depth, int> {
			//Podea
			{Depth.PodeaLayer11, 1},
            {Depth.PodeaLayer24, 4},
            {Depth.PodeaLayer37, 7},
            {Depth.PodeaLayer410, 10},

            //Perete
            {Depth.PereteLayer12, 2},
            {Depth.PereteLayer25, 5},
            {Depth.PereteLayer38, 8},
            {Depth.PereteLayer411, 11},
            {Depth.PereteLayer514, 14},

            {Depth.Geamuri16, 16},
            {Depth.Tavan99, 99},

            {Depth.Sina13, 3},
            {Depth.Sina26, 6},
            {Depth.Sina39, 9},


            {Depth.TintaUmbla13, 3},
            {Depth.TintaUmbla26, 6},
            {Depth.TintaUmbla39, 9},

            {Depth.TintaStatica12, 2},
            {Depth.TintaStatica25, 5},
            {Depth.TintaStatica39, 9},
            {Depth.TintaStatica415, 15},

            {Depth.BackgroundDepth, 999},
			{Depth.GunDepth_1, -1},
			{Depth.Depth0, 0},
			{Depth.DepthAdanc, 30},
			{Depth.Depth16, 16}

		};

	}



	/// <summary>
	/// Plain indexer lookup; a member with no dictionary entry throws instead of returning a
	/// default.
	/// </summary>
	public static int GetDepth(Depth enumValue) {
		return DepthsForEnumValue[enumValue];
	}



	//CamRelated
	public static int PodeaLayer11 = 1;
    /// <summary>
    /// These int fields repeat the dictionary numbers as separate mutable statics, so changing one
    /// does not change what GetDepth returns.
    /// </summary>
    public static int PodeaLayer24 = 4;
    public static int PodeaLayer37 = 7;
    public static int PodeaLayer410 = 10;
	
	public static int PereteLayer12 = 2;
	public static int PereteLayer25 = 5;
    public static int PereteLayer38 = 8;
	public static int PereteLayer411 = 11;
    public static int PereteLayer514 = 14;

	public static int Geamuri16 = 16;
    public static int Tavan99 = 99;

	public static int Sina13 = 3;
    public static int Sina26 = 6;
    public static int Sina39 = 9;


    public static int TintaUmbla13 = 3;
    public static int TintaUmbla26 = 6;
    public static int TintaUmbla39 = 9;
	
	public static int TintaStatica12 = 2;
    public static int TintaStatica25 = 5;
    public static int TintaStatica39 = 9;
	public static int TintaStatica415 = 15;

	/// <summary>
	/// The values span from -1 for GunDepth_1 up to 999 for BackgroundDepth.
	/// </summary>
	public static int BackgroundDepth = 999;
	public static int GunDepth_1 = -1;
	public static int Depth0 = 0;
	public static int DepthAdanc = 30;
	public static int Depth16 = 16;
}
