/// <summary>
/// Fire patterns for the five trebuchets: row i goes to trebuchet i through SupplyShootPattern, and
/// rows may differ in length. HARD values are multiples of W, so 2 * W is 2.4.
/// </summary>
public class TrebuchetFirePatterns
{
    private const float W = 1.2f;

    public static readonly float[][] EASY = new float[][]
    {
        new float[]{0, 1, 1, 1},
        new float[]{1, 2, 1},
        new float[]{3, 1, 1},
        new float[]{2, 1, 2},
        new float[]{0, 0, 3, 1}
    };

    public static readonly float[][] HARD = new float[][]
    {
        new float[]{0 * W, 1 * W, 1 * W, 2 * W, 0 * W},
        new float[]{0 * W, 4 * W, 0 * W},
        new float[]{0 * W, 0 * W, 1 * W, 0 * W, 0 * W, 3 * W},
        new float[]{1 * W, 1 * W, 2 * W, 1 * W, 0 * W},
        new float[]{1 * W, 0 * W, 1 * W, 1 * W, 0 * W, 0 * W, 0 * W}
    };
}
