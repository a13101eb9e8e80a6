/*
 * Clickable brain regions; each head configuration maps some of them to pieces.
 */
using System;

namespace Core.Domain
{
	[Serializable]
	public enum BrainSector
	{
		TopRight,
		TopLeft,
		Center,
		CenterLeft,
		CenterRight,
		BottomLeft,
		BottomRight,
		Frontal
	}
}
