/*
 * Drives Disk through Program.Step text frames and checks the printed state for pulling with A,
 * swiping with the index trigger, gripping, and trigger tags. xUnit makes a new instance for each
 * test, so each test's Program clears the shared scene first.
 */
using UnityEngine;
using Xunit;

public class DiskTests
{
    private Program program = new Program();

    private string Frames(string line, int count)
    {
        string output = null;
        for (int i = 0; i < count; i++)
        {
            output = program.Step(line);
        }
        return output;
    }

    [Fact]
    public void PullMovesATenthOfTheWayAndPlaysOncePerPress()
    {
        program.Step("hit Ziel 0 0 100");
        // Moving a tenth of the remaining way each frame from z 0 toward the hand at z 1 leaves
        // 0.9^10 ≈ 0.35, so z ≈ 0.65; one sound over ten held frames means one play per press.
        Assert.Matches(@"0.65\) velocity \(0.00, 0.00, 0.00\).* sounds 1 ", Frames("A 0 0 1", 10));
        program.Step("- 0 0 1");
        Assert.EndsWith("sounds 2 markers 0", program.Step("A 0 0 1"));
    }

    [Fact]
    public void SwipeEasesVelocityForMaxMoveTime()
    {
        Assert.Matches(@"velocity \(0.00, 0.00, 0.00\).* markers 2", Frames("I 0 0 0", 2));
        Assert.Contains("velocity (0.50, 0.00, 0.00)", program.Step("I 1 0 0"));
        Assert.Contains(GameObject.scene, o => o.transform.parent == program.world.transform && o.transform.position.x == 1);
        string pushed = Frames("I 1 0 0", 49);
        // After 52 index frames, moving the hand back is expected to change nothing in the printed
        // state.
        Assert.Equal(pushed, program.Step("I -1 0 0"));
        Assert.EndsWith("markers 0", program.Step("- -1 0 0"));
    }

    [Fact]
    public void GripNearTheHandFreesRotationUntilReleased()
    {
        program.Step("- 0 0 5");
        Assert.Contains("FreezeRotationX, FreezeRotationZ", program.Step("G 0 0 0.31"));
        program.Step("G 0 0 0.3");
        Assert.Contains(" None ", program.Step("G 0 0 5"));
    }

    [Fact]
    public void TaggedTriggerDrawsTheDiscAndOtherTagsDoNothing()
    {
        Assert.Contains("velocity (0.00, 0.00, 0.00)", program.Step("hit Baum 0 0 100"));
        program.Step("hit Gegner 0 0 50");
        program.Step("hit Ziel 0 0 50");
        // Gegner and Ziel sit at the same point, so this holds whichever of them set anziehend.
        Assert.Equal(new Vector3(0, 0, 50), program.disk.GetComponent<Disk>().anziehend);
        Assert.InRange(program.disk.GetComponent<Rigidbody>().velocity.z, 0.08f, 0.12f);
    }
}
