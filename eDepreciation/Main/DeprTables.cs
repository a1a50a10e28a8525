namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// Published percentage tables, one entry per recovery year, applied to the unadjusted basis.
	/// </summary>
	public partial class Depr
	{
		// Recovery periods of the MACRS general depreciation system tables, in years.
		private static readonly int[] aMacrsLives = {3, 5, 7, 10, 15, 20};

		// MACRS half-year convention, by recovery period in the order of aMacrsLives.
		private static readonly double[][] aMacrsHalfYear = {
			new double[] {33.33, 44.45, 14.81, 7.41},
			new double[] {20.00, 32.00, 19.20, 11.52, 11.52, 5.76},
			new double[] {14.29, 24.49, 17.49, 12.49, 8.93, 8.92, 8.93, 4.46},
			new double[] {10.00, 18.00, 14.40, 11.52, 9.22, 7.37, 6.55, 6.55, 6.56, 6.55, 3.28},
			new double[] {5.00, 9.50, 8.55, 7.70, 6.93, 6.23, 5.90, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 2.95},
			new double[] {3.750, 7.219, 6.677, 6.177, 5.713, 5.285, 4.888, 4.522, 4.462, 4.461, 4.462, 4.461, 4.462, 4.461, 4.462, 4.461, 4.462, 4.461, 4.462, 4.461, 2.231}};

		// MACRS mid-quarter convention: [quarter placed in service - 1][recovery period].
		private static readonly double[][][] aMacrsMidQuarter = {
			new double[][] {
				new double[] {58.33, 27.78, 12.35, 1.54},
				new double[] {35.00, 26.00, 15.60, 11.01, 11.01, 1.38},
				new double[] {25.00, 21.43, 15.31, 10.93, 8.75, 8.74, 8.75, 1.09},
				new double[] {17.50, 16.50, 13.20, 10.56, 8.45, 6.76, 6.55, 6.55, 6.56, 6.55, 0.82},
				new double[] {8.75, 9.13, 8.21, 7.39, 6.65, 5.99, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 0.74},
				new double[] {6.563, 7.008, 6.482, 5.996, 5.546, 5.130, 4.746, 4.459, 4.459, 4.459, 4.459, 4.460, 4.459, 4.460, 4.459, 4.460, 4.459, 4.460, 4.459, 4.460, 0.557}},
			new double[][] {
				new double[] {41.67, 38.89, 14.14, 5.30},
				new double[] {25.00, 30.00, 18.00, 11.37, 11.37, 4.26},
				new double[] {17.85, 23.47, 16.76, 11.97, 8.87, 8.87, 8.87, 3.33},
				new double[] {12.50, 17.50, 14.00, 11.20, 8.96, 7.17, 6.55, 6.55, 6.56, 6.55, 2.46},
				new double[] {6.25, 9.38, 8.44, 7.59, 6.83, 6.15, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 2.21},
				new double[] {4.688, 7.148, 6.612, 6.116, 5.658, 5.233, 4.841, 4.478, 4.463, 4.463, 4.463, 4.463, 4.463, 4.463, 4.462, 4.463, 4.462, 4.463, 4.462, 4.463, 1.673}},
			new double[][] {
				new double[] {25.00, 50.00, 16.67, 8.33},
				new double[] {15.00, 34.00, 20.40, 12.24, 11.30, 7.06},
				new double[] {10.71, 25.51, 18.22, 13.02, 9.30, 8.85, 8.86, 5.53},
				new double[] {7.50, 18.50, 14.80, 11.84, 9.47, 7.58, 6.55, 6.55, 6.56, 6.55, 4.10},
				new double[] {3.75, 9.63, 8.66, 7.80, 7.02, 6.31, 5.90, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 3.69},
				new double[] {2.813, 7.289, 6.742, 6.237, 5.769, 5.336, 4.936, 4.566, 4.460, 4.460, 4.460, 4.460, 4.461, 4.460, 4.461, 4.460, 4.461, 4.460, 4.461, 4.460, 2.788}},
			new double[][] {
				new double[] {8.33, 61.11, 20.37, 10.19},
				new double[] {5.00, 38.00, 22.80, 13.68, 10.94, 9.58},
				new double[] {3.57, 27.55, 19.68, 14.06, 10.04, 8.73, 8.73, 7.64},
				new double[] {2.50, 19.50, 15.60, 12.48, 9.98, 7.99, 6.55, 6.55, 6.56, 6.55, 5.74},
				new double[] {1.25, 9.88, 8.89, 8.00, 7.20, 6.48, 5.90, 5.90, 5.90, 5.91, 5.90, 5.91, 5.90, 5.91, 5.90, 5.17},
				new double[] {0.938, 7.430, 6.872, 6.357, 5.880, 5.439, 5.031, 4.654, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 4.458, 3.901}}};

		// ACRS recovery property (3, 5, 10 and 15-year public utility), placed in service 1981-1986.
		private static readonly int[] aAcrsLives = {3, 5, 10, 15};
		private static readonly double[][] aAcrs = {
			new double[] {25, 38, 37},
			new double[] {15, 22, 21, 21, 21},
			new double[] {8, 14, 12, 10, 10, 10, 9, 9, 9, 9},
			new double[] {5, 10, 9, 8, 7, 7, 6, 6, 6, 6, 6, 6, 6, 6, 6}};

		/// <summary>
		/// The table for a life given in months, or null when the life is not a whole table period.
		/// </summary>
		private static double[] LifeTable(int[] aLives, double[][] aTables, double dLife)
		{
			int i = System.Array.IndexOf(aLives, (int) dLife / 12);
			return (i < 0 || dLife % 12 != 0) ? null : aTables[i];
		}
	}
}
