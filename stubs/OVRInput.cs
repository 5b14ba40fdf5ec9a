// Stand-in for the Oculus input: the right Touch controller reports what the example sets.
public static class OVRInput
{
    public enum RawButton
    {
        A
    }

    public enum Axis1D
    {
        SecondaryIndexTrigger, SecondaryHandTrigger
    }

    public enum Controller
    {
        Touch
    }

    public static bool buttonA;
    public static float indexTrigger, handTrigger;

    public static bool Get(RawButton button, Controller controller) => buttonA;
    public static float Get(Axis1D axis, Controller controller) => axis == Axis1D.SecondaryIndexTrigger ? indexTrigger : handTrigger;
}
