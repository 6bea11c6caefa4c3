namespace NutsAndMilk
{
	/// <summary>
	/// What the level index prompt is given (LevelMax, the number of levels) and gives back (Level).
	/// </summary>
	public class LevelIndexInput
	{
		public int LevelMax { get; set; }
		public int Level { get; set; }
	}
}
