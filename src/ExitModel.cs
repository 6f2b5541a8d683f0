/// <summary>
/// What ends an exit area: the pressure pads to cover or the tiles to flip, and the triggers so far.
/// </summary>
public class ExitModel
{
	public int pressurePadsCoveredToEndArea;

	public int flipTilesRotatedToEndArea;

	public int triggerCounter;
}
