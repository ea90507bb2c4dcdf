using UnityEngine;
using System;

public class MADUtils {

	public static void CSVLoad(TextAsset csvFile,AddDictionary addDictionary)
	{
		// Line 0 is taken as the header row and skipped; a trailing newline leaves an empty last
		// record that is still passed on.
		string[] records = csvFile.text.Split ('\n');
		string[] fields = null;

		for(int i = 1; i < records.Length; i++)
		{
			// Plain comma split, so quoted fields containing commas are cut apart.
			fields = records[i].Split (',');

            // Call back 함수를 전달 받아 호출함으로서 구조화
            addDictionary(fields);
		}
	}

	public static void DataTableToList()
	{

	}
}


/// <summary>
/// Delegate 선언, 기존 Method 를 가짐으로서 Delegate 호출 시 처리 할 수 있음
/// return 값은 DataTableManager.cs 에 Add hendler methodlist 의 return 형태와 같은 방식으로 맞추어 줘야 함.
/// </summary>
public delegate void AddDictionary(string[] fields);           // Delegate 선언, return 값이 없고 Parameter 가 string[] (DataTableManager.cs 참조)
