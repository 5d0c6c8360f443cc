// Stand-in for Managed DirectX's Vector2 (Microsoft.DirectX), which is Windows-only: the two
// coordinates that DicPage's map transform returns.
namespace Microsoft.DirectX
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
