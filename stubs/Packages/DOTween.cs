// Stand-in for the DOTween package: RoosterController names the namespace and calls nothing in
// it, and a namespace needs one type to exist.
namespace DG.Tweening
{
    static class DOTween { }
}
