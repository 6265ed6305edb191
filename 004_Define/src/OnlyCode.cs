/// <summary>
/// Builds a long key from the first two characters of a code and an id, e.g. "ab" and 5 give the
/// digits 0102, then 102000005.
/// </summary>
public class OnlyCode{
	public OnlyCode(){

	}

	public static long IntIndex(string onlycode,int id){
		string number = string.Empty;
		string name = onlycode.ToLower().Substring(0,2);
		for (int i = 0; i < name.Length; i++) {
			int temp = name[i];
			if (temp > 30 && temp < 97)
				temp -= 30;
			if (temp > 96)
				temp -= 96;
			if (temp < 10)
				number += "0" + temp;
			else
				number += temp;
		}
		long back = long.Parse(number) * 1000000 + id;
		return back;
	}
}
