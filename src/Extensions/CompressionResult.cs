/*
 * Holds the original and compressed values with their sizes, the level and kind, and derives the
 * bytes saved and the saved fraction.
 */
using System.IO.Compression;

namespace DorraFen.Core.Extensions;

public record CompressionResult(
	CompressionValue Original,
	CompressionValue Result,
	CompressionLevel Level,
	string Kind
	)
{
	#region Properties

	public int Difference => this.Original.Size - this.Result.Size;

	/// <summary>
	/// A fraction, not multiplied by 100: sizes 200 and 50 give 0.75, and because of Abs a result
	/// that grew also reads positive.
	/// </summary>
	public decimal Percent => Math.Abs(this.Difference / (decimal)this.Original.Size);

	#endregion

}

public record CompressionValue(
	string Value,
	int Size
	);
