using UnityEngine;

[System.Serializable]
public class acak : MonoBehaviour
{
	public int id;
	public Texture2D bg; //background putih
	public Texture2D rolet; //roulette wheel
	public Texture2D texpink; //texture pink aja buat dipinggir-pinggir. bisa diisi warna lain buat yg lainnya
	public GUISkin tombol_play; //belum dipake
	public GUISkin tombol_help; //belum dipake
	public Texture2D[] bunga; //array gambar bunga buat di puter-puter di roulette
	public GUISkin[] tombol_bunga; //array tombol bunga
	public GUISkin tombol_next; //tombol acak yg di pojok kiri bawah
	public GUISkin tombol_back; //belum dipake
	public GUISkin tombol_gaib; //tombol keluar aplikasi
	
	public float sd; // sudut rotasi dari roulette
	public float last_sd; //sudut kapan acak terkahir kali dipencet
	
	public int sedang_acak; //bikin agar saat sedang acak tidak bisa pencet acak lagi, dikasih waktu countdown
	public float n_acak; //berapa sebelum acaknya berhenti
	public float t_acak; //berapa lagi waktu terhitung dari acak terkahir dipencet tanpa double pencetan
	private float skala = 1; //buat kalo nemu resolusi yg lebih besar, nggak kepake, namanya sama kek di game lain biar gampang
	public AudioSource speaker, speaker_loop; //suara efek, mane mungkin nggak
	
	// Use this for initialization
	public virtual void  Start ()
	{

	}
	
	public virtual void  OnGUI ()
	{
		
		float w = Screen.width, h = Screen.height; //resolusi yg diset sama unity waktu selese edit
		// The layout is designed for a 1280 px tall screen and scales with height only.
		float skl_asl = h / 1280;
		
		float skl_rlt = 1047 * skl_asl; //skala asli dari roulette, 1047pixel
		float rlt = 1047 * skl_asl; //skala roulette
		float ksl = 190 * skl_asl; //letak pusat roulette, set 190pixel
		float ksr = 595 * skl_asl; //letak pusat roulette drow ke atas, set 595
		
		float wbgs = 370 * skl_asl; //jk mau manjangin bunga, harusnya lebar bg-nya (background setup), mending jangan diakalin
		float wbg = 180 * skl_asl; //lebar bunga, letaknya dah di ujung-ujungnya set. bentuk ujungnya selingkaran jadi kepotong rata
		float hbg = 180 * skl_asl; //tinggi bunga
		
		//draw background pink
		GUI.DrawTexture (new Rect (0, 0, w, h), texpink);
		
		//rotate a lil bit
		Matrix4x4 matrixBackup = GUI.matrix;
		// RotateAroundPivot takes degrees, while sd is kept in radians.
		float dsd = sd * 180 / Mathf.PI;
		
		GUIUtility.RotateAroundPivot (dsd, new Vector2 (ksl, ksr));
		
		//draw roulette
		GUI.DrawTexture (new Rect (ksl - skl_rlt / 2, ksr - rlt / 2, skl_rlt, rlt), rolet);
		
		//return back
		GUI.matrix = matrixBackup;
		
		//bikin bunga yg 12 biji
		for (int i = 0; i < 12; i++) {
			
			//titik pusatnya
			float xm = ksl - wbgs * Mathf.Sin (sd + i * 0.523598776f + 0.2617994f) - wbg / 2;
			// The 12 flowers are 30 degrees apart, shifted by half a segment (15 degrees). Half
			// the size is subtracted so the rect is centred on the circle point.
			float ym = ksr + wbgs * Mathf.Cos (sd + i * 0.523598776f + 0.2617994f) - hbg / 2;
			
			//nyari posisi yg pas sesuai urutannya
			if (i < 6)
				GUI.skin = tombol_bunga [i];
			else
				GUI.skin = tombol_bunga [5 - (11 - i)];
			
			//DRAW BOOM
			GUI.DrawTexture (new Rect (xm, ym, wbg, hbg), bunga [i]);
		}
		
		
		//ngedraw bg nya
		//draw bg
		Rect r = new Rect (0, 0, 1, 1);
		r.x = 0;
		r.y = 0;
		r.width = 720 * skl_asl;
		r.height = 1280 * skl_asl;
		// Drawn after the wheel and flowers so it sits on top of them.
		GUI.DrawTexture (r, bg, ScaleMode.StretchToFill, true, 10f);
		
		//tombol tunjuk spinner
		GUI.skin = tombol_next;
		if (GUI.Button (new Rect (22 * skl_asl, 508 * skl_asl, 365 * skl_asl, 122 * skl_asl), string.Empty))
		{
			
			//lagi acak pun gk bisa
			if (sedang_acak == 0) {
				//acak mulai
				sedang_acak = 1;
			
				//set kapan sedang acak
				float rn = Random.Range (0, 6);
				// Random.Range(1, 2) on ints never returns 2, so this is always 6 plus 0..5,
				// giving 6 to 11 segments of 30 degrees each. For example, rn = 3 gives 9
				// segments, 1.8 s and a 270 degree turn.
				n_acak = Random.Range (1, 2) * 6 + rn;
				t_acak = 0;
				
				//mulai muter
				last_sd = sd;
				
				//speaker
				speaker_loop.Play ();
			}
		}
		
	}
	public virtual void  Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
		
		if (sedang_acak != 0) {
			//posisi roulette
			float a = .2f; //waktu puternya naik
			t_acak = t_acak + Time.deltaTime;
			// Clamp before stopping so the last frame lands exactly on the segment boundary.
			if (t_acak >= n_acak * a) {
				t_acak = n_acak * a;
				
				sedang_acak = 0;
				
				//speaker
				speaker_loop.Stop ();
				speaker.Play ();
			}
			// The wheel turns pi/6 every 0.2 s. Because t_acak is clamped above, it stops exactly
			// a whole number of segments past last_sd.
			sd = last_sd + t_acak / a * Mathf.PI / 6;
		}
	}
	public virtual void  Main ()
	{
	}
}
