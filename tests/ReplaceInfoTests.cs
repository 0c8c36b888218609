/*
 * Reads a ReplaceInfo from JSON against reels 0 and 2 and mark 7 of extra type 2; Newtonsoft
 * accepts the single quotes. MakeReplace with 1 writes 7 into the listed positions, turning 1 2 3
 * 4 5 6 into 1 7 3 7 7 6; with 0 it puts the original values back, even over a later change.
 */
using System.Collections.Generic;
using System.Linq;
using OnePF;
using Xunit;

public class ReplaceInfoTests
{
	Dictionary<int, BarabanInfo> reels = new Dictionary<int, BarabanInfo> { [0] = new BarabanInfo { marks = new[] { 1, 2, 3, 4 } }, [2] = new BarabanInfo { marks = new[] { 5, 6 } } };

	ReplaceInfo Read(string barabans, int id = 7)
	{
		return new ReplaceInfo(new JSON("{'id': " + id + ", 'barabans': [" + barabans + "]}"), reels, new Dictionary<int, MarkInfo> { [7] = new MarkInfo { markType = (EExtraMarkType)2 } });
	}

	string Reels()
	{
		return string.Join(" ", reels[0].marks.Concat(reels[2].marks));
	}

	[Fact]
	public void SwapsTheMarkInAndPutsTheOriginalsBack()
	{
		ReplaceInfo info = Read("{'baraban_id': 0, 'marks': [1, 3]}, {'baraban_id': 2, 'marks': [0]}");
		Assert.Equal((EExtraMarkType)2, info.markType);
		info.MakeReplace(reels, 1);
		Assert.Equal("1 7 3 7 7 6", Reels());
		reels[0].marks[1] = 9;
		info.MakeReplace(reels, 0);
		Assert.Equal("1 2 3 4 5 6", Reels());
	}

	[Theory]
	[InlineData("{'baraban_id': 0, 'marks': [1, 1]}", 7)]
	[InlineData("{'baraban_id': 0, 'marks': [1]}, {'baraban_id': 0, 'marks': [2]}", 7)]
	[InlineData("{'baraban_id': 1, 'marks': [1]}", 7)]
	[InlineData("{'baraban_id': 0, 'marks': [1]}", 8)]
	public void RepeatedOrUnknownEntriesThrow(string barabans, int id)
	{
		// A repeated position or reel, an unknown reel, or an id with no MarkInfo must throw.
		Assert.ThrowsAny<System.Exception>(() => Read(barabans, id));
	}
}
