using UnityEngine;

[System.Serializable]
public class quest
{
	public string judul; //judul quest
	public int step;
	public int jenis; //jenis soalnya, terutama untuk notifikasi
	public string[] soal;
	public string[] jawaban; //isi jawabannya
	public int[] acak;
	public int pos_acak;
	public bool belum_acak;

	public quest ()
	{
		// New items start out not yet shuffled.
		belum_acak = true;
	}
}
