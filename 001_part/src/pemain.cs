/*
 * A serializable record of text, number and texture fields with no behaviour of its own. The
 * constructor starts every string field as empty, so a new instance holds no null strings; the int
 * and texture fields keep their defaults.
 */
using UnityEngine;

using System.Xml.Serialization;

[System.Serializable]
public class pemain
{
	public string nama;
	public string file_foto;

	public Texture2D foto;
	public int posisi;
	public string ttl;
	public string tinggi_berat;
	public int nomer_punggung;
	public string club_sebelumnya;
	public string tahun_gabung;
	public string total_goal;	
	public string keterangan;
		
	public Texture2D nama_list;
	public Texture2D nama_detail;

	public pemain() {
		nama = string.Empty;
		file_foto = string.Empty;
		ttl = string.Empty;
		tinggi_berat = string.Empty;
		club_sebelumnya = string.Empty;
		tahun_gabung = string.Empty;
		total_goal = string.Empty;
		keterangan = string.Empty;		
	}
}
