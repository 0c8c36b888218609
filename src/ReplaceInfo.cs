/*
 * Builds from JSON, for one extra mark, the reel slots it takes over, keeping each slot's prior
 * mark so the swap can be undone. MakeReplace writes either set into the shared reel dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using OnePF;
public class ReplaceInfo
{
	public class BarabanReplaceInfo
	{
		public  Dictionary<int,int> original= new Dictionary<int, int>();
		public  Dictionary<int,int> replacement= new Dictionary<int, int>();
	};
	public int mark_id;
	public EExtraMarkType markType;

	public Dictionary<int,BarabanReplaceInfo> replaces = new Dictionary<int, BarabanReplaceInfo>();
	
	/// <summary>
	/// Originals are read from barabans here, at construction. A repeated reel id or mark index
	/// makes Add throw.
	/// </summary>
	public ReplaceInfo(JSON json,Dictionary<int, BarabanInfo> barabans,Dictionary<int,MarkInfo> marks_info)
	{
		
		mark_id = json.ToInt("id");
		markType = marks_info[mark_id].markType;
		JSON[] list = json.ToArray<JSON>("barabans");
		for (int i = 0; i < list.Length; i++)
		{
			int baraban_id = list[i].ToInt("baraban_id");
			int[] marks = list[i].ToArray<int>("marks");
			BarabanReplaceInfo bri = new BarabanReplaceInfo();
			for (int m = 0; m < marks.Length; m++)
			{
				bri.original.Add(marks[m],barabans[baraban_id].marks[marks[m]]);
				bri.replacement.Add(marks[m],mark_id);
			}
			replaces.Add(baraban_id,bri);
		}
	}
	/// <summary>
	/// A positive count writes mark_id into every listed slot. Zero or a negative count restores
	/// the saved originals, so count 0 undoes a count 2 call.
	/// </summary>
	public void MakeReplace(Dictionary<int, BarabanInfo> barabans, int count){
		foreach (KeyValuePair<int,BarabanReplaceInfo> pair in replaces) {
			if(count>0){
				foreach (KeyValuePair<int,int> marks_pair in pair.Value.replacement) {
					barabans[pair.Key].marks[marks_pair.Key] = marks_pair.Value;
				}
			}else{
				foreach (KeyValuePair<int,int> marks_pair in pair.Value.original) {
					barabans[pair.Key].marks[marks_pair.Key] = marks_pair.Value;
				}
			}
		}
	}
}
