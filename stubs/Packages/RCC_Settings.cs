// Stand-in for the settings of the Realistic Car Controller asset-store package: only the two
// steering flags that the game's steering buttons set.
public class RCC_Settings
{
    public static readonly RCC_Settings instance = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
