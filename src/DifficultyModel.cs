/// <summary>
/// The run's difficulty, from 1, raised after each siege area.
/// </summary>
public class DifficultyModel
{
	public int difficulty = 1;
}
