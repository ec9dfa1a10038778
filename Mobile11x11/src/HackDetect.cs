using System;
using System.IO;
using UnityEngine;

public class HackDetect
{   
	/// <summary>
	/// A name containing a dot is treated as a file path and its parent folder is created. Without
	/// a dot, the name is likewise written as a file and its parent folder is created.
	/// </summary>
	public static void Save(string data, string name)
    {
        if (name.IndexOf('.')!=-1)
        {
            int slashIndex = name.LastIndexOf('/');
            // A path without a slash, or one whose only slash is at index 0, creates no folder.
            if (slashIndex > 0)
            {
                string dirName = name.Substring(0, slashIndex);
                Directory.CreateDirectory(dirName);
            }
        } 
        else
        {
            string parentName = Path.GetDirectoryName(name);
            if (!string.IsNullOrEmpty(parentName))
            {
                Directory.CreateDirectory(parentName);
            }
        }
                
		// CreateText overwrites any existing file.
		StreamWriter writer = File.CreateText(name);		
		writer.WriteLine(data);
		writer.Close();		
	}
}
