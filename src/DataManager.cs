using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

// Token: 0x02000034 RID: 52
public static class DataManager
{
	// Token: 0x040001BA RID: 442
	private static string savePath;

	// Token: 0x040001BB RID: 443
	private static string databaseVersion;

	// Token: 0x17000033 RID: 51
	// (get) Token: 0x060003C1 RID: 961 RVA: 0x00413694 File Offset: 0x00413694
	private static string FileName
	{
		get
		{
			// The save file name is a fixed constant, so every save overwrites the same file.
			return "SaveData";
		}
	}

	// Token: 0x060003C2 RID: 962 RVA: 0x00412DEC File Offset: 0x00412DEC
	internal static void Init()
	{
		DataManager.savePath = Path.Combine(Application.persistentDataPath, DataManager.FileName);
	}

	// Token: 0x060003C3 RID: 963 RVA: 0x004132E0 File Offset: 0x004132E0
	internal static void Save()
	{
		// Builds the save record from the coin count in the current level's save data; the version
		// string marks the format.
		Main main = new Main();
		main.Version = "1.02";
		main.Coins = Main.cLevel.mainUI.saveData.Coins;
		try
		{
			// FileMode.Create truncates any existing file, so a failed write can leave an empty or
			// partial save.
			using (FileStream fileStream = new FileStream(DataManager.savePath, FileMode.Create))
			{
				// Disposing the GZip stream before the file stream flushes the compressed footer;
				// reversing the order would produce a corrupt file.
				using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Compress))
				{
					BinaryWriter binaryWriter = new BinaryWriter(gzipStream);
					binaryWriter.Write(main.Version);
					binaryWriter.Write(main.Coins);
					binaryWriter.Flush();
				}
			}
		}
		catch (Exception ex)
		{
			// Errors are logged and swallowed, so a failed save never interrupts gameplay.
			Debug.LogError("Exception\n" + ex);
		}
	}

	// Token: 0x060003C4 RID: 964 RVA: 0x00412DF0 File Offset: 0x00412DF0
	internal static void Load()
	{
		// With no save file, Load does nothing and the defaults stay in place.
		if (File.Exists(DataManager.savePath))
		{
			try
			{
				using (FileStream fileStream = new FileStream(DataManager.savePath, FileMode.Open))
				{
					using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Decompress))
					{
						BinaryReader binaryReader = new BinaryReader(gzipStream);
						Main main = new Main();
						main.Version = binaryReader.ReadString();
						main.Coins = binaryReader.ReadInt32();
						Main.cLevel.mainUI.saveData.Coins = main.Coins;
					}
				}
				// Returning here skips the catch message, so that message only appears when
				// reading or decompressing throws.
				return;
			}
			catch (Exception ex)
			{
				Debug.LogError("Exception\n" + ex + "\nNo saved data found");
			}
		}
	}

	// Token: 0x060003C5 RID: 965 RVA: 0x00413948 File Offset: 0x00413948
	internal static void VerifyData()
	{
	}

	// Token: 0x060003C6 RID: 966 RVA: 0x0041394C File Offset: 0x0041394C
	static DataManager()
	{
		DataManager.savePath = "";
		// The data version is "1" followed by the utility's result for "8".
		DataManager.databaseVersion = "1" + DataUtilities.GetDataVersion("8");
	}
}
