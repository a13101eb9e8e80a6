/*
 * Face parts that head pieces represent, used to match pieces to sectors.
 */
namespace Core.Domain
{
    public enum HeadPieceType
    {
        LeftEye,
        RightEye,
        Nose,
        LeftMouth,
        RightMouth,
        ForeHead,
        Chin
    }
}
