/*
 * A single face part that can be broken or repaired.
 */
namespace Core.Domain
{
    public class HeadPiece
    {
        private readonly HeadPieceType headPieceType;
        public bool IsBroken { get; private set; }

        public HeadPiece(HeadPieceType headPieceType)
        {
            this.headPieceType = headPieceType;
            this.IsBroken = false;
        }

        public HeadPieceType GetHeadType()
        {
            return this.headPieceType;
        }

        /// <summary>
        /// Toggles the state, so touching a broken piece repairs it; two touches restore the
        /// original state.
        /// </summary>
        public void Touch()
        {
            IsBroken = !IsBroken;
        }
    }
}
