using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A data table loaded on first use from the CSV file named after TTable under Resources: a header
/// of TData's field names, then one row a record, its ID first.
/// </summary>
public class SingletonTable<TTable, TData> where TTable : SingletonTable<TTable, TData>, new() where TData : new() {
    private static TTable instance;
    public List<string> ListID = new List<string>();
    protected Dictionary<string, TData> Rows = new Dictionary<string, TData>();

    public static TTable Instance {
        get {
            if (instance == null) {
                instance = new TTable();
                instance.Load(Resources.Load<TextAsset>(typeof(TTable).Name).text);
            }
            return instance;
        }
    }

    private void Load(string csv) {
        string[] lines = csv.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string[] header = lines[0].Split(',');
        for (int i = 1; i < lines.Length; i++) {
            string[] values = lines[i].Split(',');
            TData row = new TData();
            for (int column = 0; column < header.Length; column++) {
                FieldInfo field = typeof(TData).GetField(header[column]);
                field.SetValue(row, Convert.ChangeType(values[column], field.FieldType, CultureInfo.InvariantCulture));
            }
            ListID.Add(values[0]);
            Rows.Add(values[0], row);
        }
    }
}
