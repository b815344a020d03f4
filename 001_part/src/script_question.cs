/*
 * Loads a player roster from an XML text resource at start, then draws either a scrollable player
 * list or one player's detail page with Unity's immediate-mode GUI. Update advances the animation
 * timers (pencet, zoom_out, zoom_in, trans/transisi, sedang_geser), and OnGUI both reads them to
 * draw frames and starts them from its invisible buttons. detail == -1 selects the list view; any
 * other value indexes daftar_pemain. Tapping a row plays a press animation, grows bg_detail from
 * the tap point, then switches detail and fades the page in. Prev/next buttons slide two photos
 * through geser_foto, and back or escape fades out and shrinks bg_detail back to the list.
 */
using UnityEngine;
using System.Xml;


[System.Serializable]
public class script_question : MonoBehaviour {

	//Texture
	public Texture2D bg_list;
	public Texture2D bg_detail;
	public Texture2D list_bar_kiri;
	public Texture2D list_bar_tengah;
	public Texture2D list_bar_kanan;
	public Texture2D bg_nomer;
	public Texture2D frame_scroll;
	

	//Pemain
	public pemain[] daftar_pemain;
	/// <summary>
	/// Count of player nodes read in Start; it bounds every loop and the next button.
	/// </summary>
	private int total_pemain;

	//Detail
	private int next_detail= -1;
	private int detail=-1;
	/// <summary>
	/// Outgoing and incoming players for geser_foto, fixed at click time so the swap halfway
	/// through the slide does not disturb the drawing.
	/// </summary>
	private int detail_a=-1;
	private int detail_b=-1;
	
	//Skala dan posisi
	private float skala=1f;
	/// <summary>
	/// Scroll offsets of the list and detail views; touch drags in Update and BeginScrollView both
	/// write them.
	/// </summary>
	private Vector2 pos_view_list=new Vector2(0, 0);
	private Vector2 pos_view_detail=new Vector2(0, 0);
	/// <summary>
	/// Tap point relative to the top-left of the 850-wide background, with y measured from the top;
	/// the zoom rectangles grow from here.
	/// </summary>
	private Vector2 point_zoom=new Vector2(0, 0);
	private Vector2 touchpos=new Vector2(0, 0);
	/// <summary>
	/// zoom_out runs 0.01 up to 1 when entering the detail page, and zoom_in runs 1 down to 0 when
	/// leaving; 0 means idle.
	/// </summary>
	private float zoom_in=0;
	private float zoom_out=0;
	
	/// <summary>
	/// transisi is the page alpha from 0 to 1; trans is its direction: 1 fades in, -1 fades out and
	/// 0 stops.
	/// </summary>
	private float transisi;
	private float trans;
	
	/// <summary>
	/// Slide progress from 0 to 1, where 0 means no slide; arah_geser is -1 for prev and 1 for
	/// next.
	/// </summary>
	private float sedang_geser=0;
	private float arah_geser=0;
	
	/// <summary>
	/// Press animation progress from 0 to 3; mode_pencet 0 is a list row and 1 is the back button.
	/// </summary>
	private float pencet=0;
	private int mode_pencet;

	//Skin
	public GUISkin skin_list;
	public GUISkin skin_nama_list;
	public GUISkin skin_gaib;
	public GUISkin skin_nama_detail;
	public GUISkin skin_field;
	public GUISkin skin_profile;
	public GUISkin skin_keterangan;
	public GUISkin skin_scroll;
	
	public Texture2D batas_detail;
	public Texture2D tb_back;
	public Texture2D tb_prev;
	public Texture2D tb_next;
	

	//Nomor punggung
	public Texture2D[] nomer_punggung;
	
	//Audio
	public AudioSource speaker;
	public AudioClip sound_klik;
	public AudioClip sound_zoom_out;
	public AudioClip sound_zoom_in;
	public AudioClip sound_geser;
	public AudioClip sound_ceklek;

	//Enum posisi	
	public string[] enum_posisi;
	
	//icon posisi
	public Texture2D[] ikon_posisi;
	
	//dpi
	private float skl_dpi=1;
	public float dpi;

	// Use this for initialization
		
	void Start () {
		//Input dan parsing file xml	
		TextAsset xml_data= Resources.Load("data_xml") as TextAsset;
		// Each child of the first node is one player, and its attributes fill one pemain entry; a
		// missing attribute fails at GetNamedItem(...).Value.
		XmlDocument xmldoc= new XmlDocument();
		xmldoc.LoadXml(xml_data.text);
		XmlNode data_pemain= xmldoc.FirstChild;
		
		XmlNodeList elements_pemain=data_pemain.ChildNodes;
		
		total_pemain=elements_pemain.Count;
		daftar_pemain=new pemain[total_pemain];
		for(int ix=0;ix<total_pemain;ix++)
		{
			
			daftar_pemain[ix]=new pemain();
			daftar_pemain[ix].nama=elements_pemain[ix].Attributes.GetNamedItem("nama").Value;
			daftar_pemain[ix].nomer_punggung=int.Parse(elements_pemain[ix].Attributes.GetNamedItem("nomor_punggung").Value);
			
			daftar_pemain[ix].posisi=int.Parse(elements_pemain[ix].Attributes.GetNamedItem("posisi").Value);
			daftar_pemain[ix].tinggi_berat=elements_pemain[ix].Attributes.GetNamedItem("tbb").Value;
			daftar_pemain[ix].club_sebelumnya=elements_pemain[ix].Attributes.GetNamedItem("klub_sebelumnya").Value;
			
			daftar_pemain[ix].tahun_gabung=elements_pemain[ix].Attributes.GetNamedItem("tahun_gabung").Value;
			daftar_pemain[ix].total_goal=elements_pemain[ix].Attributes.GetNamedItem("goal").Value;
			daftar_pemain[ix].ttl=elements_pemain[ix].Attributes.GetNamedItem("ttl").Value;
			daftar_pemain[ix].keterangan=elements_pemain[ix].Attributes.GetNamedItem("keterangan").Value;
			// Image names come from the player's name, lowercased with spaces turned into hyphens:
			// "Ab Cd" loads "ab-cd", "ab-cd-black" and "ab-cd-white".
			string file=elements_pemain[ix].Attributes.GetNamedItem("nama").Value;
			file=file.ToLower();
			file=file.Replace(" ","-");
			daftar_pemain[ix].file_foto=file;
			
			daftar_pemain[ix].foto=Resources.Load(file) as Texture2D;
			daftar_pemain[ix].nama_detail=Resources.Load(file+"-black") as Texture2D;
			daftar_pemain[ix].nama_list=Resources.Load(file+"-white") as Texture2D;
		}
	}
	
	void Update()
	{
		//ukuran window
			float w=Screen.width;
			float h=Screen.height;

			Vector2 posMouse=new Vector2(0,0);
			posMouse.x=Input.mousePosition.x;
			posMouse.y=h-Input.mousePosition.y;
	
			// Layout uses units on a 1280-tall canvas scaled to screen height: h = 720 gives skala
			// 0.5625.
			skala=h/1280;
		//zoom bg_detail
		if(zoom_out>0)
		{
			// At a rate of 4 per second the zoom takes about a quarter second; when it finishes,
			// it shows next_detail and starts a one-second fade-in from alpha 0.
			zoom_out+=Time.deltaTime*4;
			if(zoom_out>=1)
			{
				zoom_out=0;
				detail=next_detail;
				trans=1;
				transisi=0;
				pos_view_detail.x=0;
				pos_view_detail.y=0;
			}
		}


		if(zoom_in>0)
		{
			zoom_in-=Time.deltaTime*4;
			if(zoom_in<=0)
				zoom_in=0;
		}

		if(sedang_geser>0)
		{
			// The slide takes about half a second. Alpha fades out at 4 per second, clamped at
			// 0.01 so OnGUI keeps applying it, and the trans-only branch below is skipped while
			// sliding.
			sedang_geser+=Time.deltaTime*2;
			transisi+=Time.deltaTime*trans*4;
			if(transisi<=0)
				transisi=0.01f;
			if(transisi>=1)
				transisi=1;

			// Halfway through the slide, the fade reverses and detail swaps with next_detail, so
			// the new player's name and number fade in.
			if(trans<0)
			{
				if(sedang_geser>0.5f)
				{
					trans=1;
					transisi=0.01f;

					int a=detail;
					detail=next_detail;
					next_detail=a;
					pos_view_detail.x=0;
					pos_view_detail.y=0;
				}
			}

			if(sedang_geser>1)
			{
				sedang_geser=0;
				trans=0;
				transisi=0;

				speaker.PlayOneShot(sound_ceklek);
			}
		}
		else if(trans!=0)
		{
			// Fading out runs three times faster than fading in; once alpha reaches 0, the page
			// closes to the list and zoom_in starts.
			if(trans>0)
				transisi+=Time.deltaTime*trans;
			else
				transisi+=Time.deltaTime*trans*3;

			if(trans==1)
			{
				if(transisi>=1)
					trans=0;
			}
			else if(trans==-1)
			{
				if(transisi<=0)
				{
					trans=0;
					detail=-1;
					zoom_in=1;

					speaker.PlayOneShot(sound_zoom_in,0.7f);
				}
			}
		}
		
		//animasi pencet
		if(pencet>0)
		{
			// A rate of 7 per second takes pencet to 3 in about 0.43 seconds; the back button then
			// loads the "opening menu" scene.
			pencet+=Time.deltaTime*7;
			if(mode_pencet==1)
			{
				if(pencet>=3)
				{
					pencet=0;
					Application.LoadLevel("opening menu");
				}
			}
			else
			{
				// A row press starts the zoom once pencet passes 1.5, about 0.2 seconds in; the
				// zoom_out == 0 test keeps it from restarting each frame.
				if(zoom_out==0)
					if(pencet>1.5f)
						zoom_out=0.01f;

				if(pencet>=3)
				{
					pencet=0;
					speaker.PlayOneShot(sound_zoom_out,0.7f);
				}
			}
		}


		//tombol android
		if(detail>-1)
		{
			// Escape starts the same fade-out as the back button and cancels any slide in
			// progress.
			if(Input.GetKeyDown("escape"))
			{
				transisi=1;
				trans=-1;
				sedang_geser=0;
			}
		}

		
        // Vertical finger drags scroll whichever view is showing.
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase==TouchPhase.Moved)
            {
            	if(detail==-1)
                	pos_view_list.y=pos_view_list.y+touch.deltaPosition.y;
                else
                   	pos_view_detail.y=pos_view_detail.y+touch.deltaPosition.y;
            }
        }
  
		
	}
	
	void OnGUI () {
		//ukuran window
			float w=Screen.width;
			float h=Screen.height;
	

		print("ukuran ("+w+", "+h+" )");
	
		skala=h/1280;
		


		Rect r=new Rect(0,0,1,1);
	
		Rect r2=new Rect(0,0,1,1);
		
		dpi=Screen.dpi;
		// A zero dpi leaves skl_dpi unchanged. Example: dpi 320 gives skl_dpi 2 and skl 1.7, so
		// list rows are 60*1.7 = 102 px apart.
		if(dpi!=0)
			skl_dpi=dpi/160;

		float skl=0.85f*skl_dpi;
		float skl2=skl;
		Color c=GUI.color;
		float font_s=30*skl;
		
		if(detail==-1)
		{
			r.width=850*skala;
			r.height=1280*skala;
			r.x=(w-r.width)/2;
			r.y=(h-r.height)/2;
		//bg  	
			GUI.DrawTexture(r,bg_list,ScaleMode.StretchToFill,true,10);
			
			r.width=620*skala;
			// Content height holds every row at 60*skl2 plus a margin, so the scroll view can
			// reach the last player.
			r.height=30*skala+(total_pemain*60*skl2);
			r.x=0;
			r.y=0;
			r2.width=760*skala;
			// The viewport is 760 units wide but kept 20 units narrower than the screen.
			if(r2.width>(w-20*skala))
				r2.width=w-20*skala;
			r2.height=856*skala;
			r2.x=(w-r2.width)/2;
			r2.y=295.7f*skala;
			GUI.skin=skin_scroll;
			GUI.skin.verticalScrollbar.fixedWidth=font_s;
			GUI.skin.verticalScrollbarThumb.fixedWidth=font_s;
			
			pos_view_list=GUI.BeginScrollView(r2,pos_view_list,r,GUIStyle.none,GUIStyle.none);
				//pemain
			for (int ix=0;ix<total_pemain;ix++)
			{
			
				float yy=ix;
				float fs=720*skala;
				skl2=skl;
				// The pressed row shrinks, then grows back: pencet 1 gives 0.8*skl, pencet 2 gives
				// 0.9*skl and pencet 3 gives skl.
				if(mode_pencet==0)
				if(pencet>0)
				if(ix==next_detail)
				{
					if(pencet<=1)
						skl2=skl*(1-(pencet*0.2f));
					else
						skl2=skl*(1-(((3-pencet)/2)*0.2f));
				}
				
			//ikon posisi
					r.width=120*skl2;
					r.height=50*skl2;
					r.x=10*skala+(fs-r.width);
					r.y=10*skala+(yy*60*skl);
					GUI.DrawTexture(r,ikon_posisi[daftar_pemain[ix].posisi],ScaleMode.StretchToFill,true,10);
			//bar tengah
					r.width=fs-(120*skl2*2);
					r.x=10*skala+(120*skl2);
					GUI.DrawTexture(r,list_bar_tengah,ScaleMode.StretchToFill,true,10); 
			//icon kiri
					r.width=120*skl2;
					r.x=10*skala;
					GUI.DrawTexture(r,list_bar_kiri,ScaleMode.StretchToFill,true,10);
				
				//nomor punggung 
					int nmr=daftar_pemain[ix].nomer_punggung;
				//nomer puggung jika hanya 1 row
					if(nmr<10)
					{
						// Numbers below 10 draw one digit texture; larger ones split into tens and
						// ones, so 23 draws textures 2 and 3 side by side.
						r2.width=50.8f*skl2;
						r2.height=50.8f*skl2;
						r2.x=r.x-6*skl2;
						r2.y=r.y+(0.1f*skl2);
					
						GUI.DrawTexture(r2,nomer_punggung[nmr],ScaleMode.StretchToFill,true,10);
					}
					else //nomer puggung jika ada 2
					{
						float ff=nmr;
						int o=(int)(Mathf.Floor(ff/10));
						
						nmr-=(o*10);

						r2.width=50.8f*skl2;
						r2.height=50.8f*skl2;
						r2.x=r.x-14*skl2;
						r2.y=r.y+(0.1f*skl2);
						GUI.DrawTexture(r2,nomer_punggung[o],ScaleMode.StretchToFill,true,10);
						r2.width=50.8f*skl2;
						r2.height=50.8f*skl2;
						r2.x=r.x+0*skl2;
						r2.y=r.y+(0.1f*skl2);
						GUI.DrawTexture(r2,nomer_punggung[nmr],ScaleMode.StretchToFill,true,10);
					}
			
			//nama
				r2.height=30*skl2;
				r2.width=r2.height*850/50;
				r2.x=r.x+60*skl2;
				r2.y=r.y+10*skl2;
				
				GUI.skin=skin_nama_list;
				
				if(pencet>0)
				if(ix==next_detail)
					GUI.color=Color.yellow;
				// Only the pressed row's name is tinted yellow, and the saved color c is restored
				// right after it.
				GUI.DrawTexture(r2,daftar_pemain[ix].nama_list,ScaleMode.StretchToFill,true,10);
				if(pencet>0)
				if(ix==next_detail)
					GUI.color=c;
					
					// Rows accept taps only while no zoom or press animation runs; the skin_gaib
					// button is drawn with an empty label over the row.
					if(zoom_in==0)
					if(zoom_out==0)
					if(pencet==0)
					{
						r.width=fs;
						r.height=50*skl2;
						r.x=60*skala;	
						r.y=10*skala+(yy*60*skl2);

						GUI.skin=skin_gaib;
						if(GUI.Button(r,""))
						{
							next_detail=ix;
							
							// The x position is taken relative to the background's left edge, and
							// Unity's bottom-up mouse y is flipped to top-down.
							point_zoom.x=Input.mousePosition.x-((w-(850*skala))/2);
							point_zoom.y=h-Input.mousePosition.y;
							pencet=0.01f;
							mode_pencet=0;

							speaker.PlayOneShot(sound_klik,0.6f);
						}
					}
			}
			GUI.EndScrollView();

			skl2=1f;

			// The back button reuses the same shrink-and-return scale curve as a pressed row.
			if(mode_pencet==1)
			if(pencet>0)
			{	
				if(pencet<=1)
					skl2=1-(pencet*0.2f);
				else
					skl2=1-(((3-pencet)/2)*0.2f);
			}
				r.width=320*skl2*skala;
				r.height=150*skl2*skala;
				r.x=(w-r.width)/2;	
				r.y=h-r.height;

			GUI.DrawTexture(r,tb_back,ScaleMode.StretchToFill,true,10);
			if(pencet==0)
			{
				GUI.skin=skin_gaib;
				if(GUI.Button(r,""))
				{

					pencet=0.01f;
					mode_pencet=1;

					speaker.PlayOneShot(sound_klik);
				}
			}

			if(zoom_out>0)
			{
				r.width=850*zoom_out*skala;
				r.height=1280*zoom_out*skala;
				// The rectangle grows from the tap point: at zoom 0.5 it is half size, halfway
				// between the tap point and the background's corner; at 1 it covers the background
				// exactly.
				r.x=(w-(850*skala))/2+(point_zoom.x*(1-zoom_out));
				r.y=point_zoom.y*(1-zoom_out);
				GUI.DrawTexture(r,bg_detail,ScaleMode.StretchToFill,true,10);
			}
			else if(zoom_in>0)
			{
				r.width=850*zoom_in*skala;
				r.height=1280*zoom_in*skala;
				r.x=(w-(850*skala))/2+(point_zoom.x*(1-zoom_in));
				r.y=point_zoom.y*(1-zoom_in);
				GUI.DrawTexture(r,bg_detail,ScaleMode.StretchToFill,true,10);
			}
		}
		else
		{
		//bg
			r.width=850*skala;
			r.height=1280*skala;
			r.x=(w-r.width)/2;
			r.y=(h-r.height)/2;
			GUI.DrawTexture(r,bg_detail,ScaleMode.StretchToFill,true,10);

			// During a slide, geser_foto draws both photos in place of the single photo below.
			if(sedang_geser>0)
				geser_foto();

			// Everything drawn until the color is restored fades with transisi.
			if(transisi>0)
				GUI.color=new Color(c.r,c.g,c.b,transisi);
			
			if(sedang_geser==0)
			{
		//foto	
				r.width=585*skala;
				r.height=375*skala;
				r.x=(w-r.width)/2;
				r.y=195*skala;	
				GUI.DrawTexture(r,daftar_pemain[detail].foto,ScaleMode.StretchToFill,true,10);
			}

		//nama
			r.width=850*skala;
			r.height=50*skala;
			r.x=(w-r.width)/2;
			r.y=600*skala;
			GUI.skin=skin_nama_detail;
			GUI.DrawTexture(r,daftar_pemain[detail].nama_detail,ScaleMode.StretchToFill,true,10);

		//profile
			//legend
				skl=0.8f;
			//panjang keterangan
				float ket_panjang=daftar_pemain[detail].keterangan.Length;
			//batas windows

				r2.width=850*skala;
				if(r2.width>(w-15*skala))
					r2.width=w-15*skala;
				r2.height=457*skala;
				r2.x=(w-r2.width)/2;
				r2.y=650*skala;
			//resize scrollbox
				r.width=800*skala;

				// Estimates the description height at 23 characters per line, 13*skl per line,
				// plus two spare lines. Example: 230 characters gives (10+2)*13*0.8 = 124.8.
				float vv=(Mathf.Ceil(ket_panjang/23)+2)*13*skl;
				r.height=40*skala+150*skl+50*skala+vv;
				// Content is kept at least 50 units taller than the viewport, so the view always
				// scrolls a little.
				if(r.height<(r2.height+50*skala))
					r.height=r2.height+50*skala;
				r.x=0;
				r.y=0;
				float tinggi_jarak=50;

				// Higher dpi bands use a smaller divisor and so a larger font (h/tinggi_jarak).
				// Example: h = 1280 with skl_dpi 2.5 gives 40, so font size 32.
				if(skl_dpi>2)
				if(skl_dpi<=3)
					tinggi_jarak=40;

				if(skl_dpi>3)
				if(skl_dpi<=4)
					tinggi_jarak=30;
				if(skl_dpi>4)
				if(skl_dpi<=5)
					tinggi_jarak=20;
				if(skl_dpi>5)
					tinggi_jarak=10;

				float y=0;

				int y_ket=(int)(h/tinggi_jarak);
				GUI.skin=skin_scroll;
			
				GUI.skin.verticalScrollbar.fixedWidth=font_s;
				GUI.skin.verticalScrollbarThumb.fixedWidth=font_s;

				pos_view_detail=GUI.BeginScrollView(r2,pos_view_detail,r,GUIStyle.none,GUIStyle.none);
					GUI.skin=skin_profile;

				for(int ix=0;ix<5;ix++)
				{
					float z=ix;
					// Rows are spaced 1.3 font heights apart, and y keeps the last row's position
					// for the divider below.
					y=(40*skala)+(z*(h/tinggi_jarak)*1.3f);

					r.x=10*skala;
					r.y=y;

			//kolom
						r.width=300*skala;
						r.height=25*skl;
						GUI.skin=skin_field;
						GUI.skin.label.fontSize=(int)(h/tinggi_jarak);
						GUI.Label(r,get_tentang(ix));

			//keterangan
						r.x=320*skala;
						r.width=500*skala;

						GUI.skin=skin_profile;
						GUI.skin.label.fontSize=(int)(h/tinggi_jarak);

						GUI.Label(r,get_isi(ix));
				}
				y+=25*skl+(20*skala);

			//keterangan
				r.x=10*skala;
				r.y=y;
				r.width=800*skala;
				r.height=10*skala;

				GUI.DrawTexture(r,batas_detail,ScaleMode.StretchToFill,true,10);

				y+=(10*skala)+(20*skala);
				r.x=10*skala;
				r.y=y;
				r.width=800*skala;
				r.height=h;

				GUI.skin=skin_keterangan;
				GUI.skin.label.fontSize=(int)(h/tinggi_jarak);
				GUI.Label(r,daftar_pemain[detail].keterangan);
				
				GUI.EndScrollView();

		//nomer punggung
				r.width=147.3f*skala;
				r.height=147.3f*skala;
				r.x=w/2+230*skala;
				r.y=500*skala;
				GUI.DrawTexture(r,bg_nomer,ScaleMode.StretchToFill,true,10);

				int nomer=daftar_pemain[detail].nomer_punggung;
				// Uses the same digit split as the list view, at the larger badge size.
				if(nomer<10)
				{
					r2.width=80f*skala;
					r2.height=80f*skala;
					r2.x=r.x+26.7f*skala;
					r2.y=r.y+31.6f*skala;
				
					GUI.DrawTexture(r2,nomer_punggung[nomer],ScaleMode.StretchToFill,true,10);
				}
				else
				{
					float ff=nomer;
					int o=(int)(Mathf.Floor(ff/10));
					
					nomer-=(o*10);

					r2.width=80f*skala;
					r2.height=80f*skala;
					r2.x=r.x+14.4f*skala;
					r2.y=r.y+31.6f*skala;
					GUI.DrawTexture(r2,nomer_punggung[o],ScaleMode.StretchToFill,true,10);
					r2.width=80f*skala;
					r2.height=80f*skala;
					r2.x=r.x+42.3f*skala;
					r2.y=r.y+31.6f*skala;
					GUI.DrawTexture(r2,nomer_punggung[nomer],ScaleMode.StretchToFill,true,10);
				}
		//ganti next detail
				if(transisi>0)//selamaberlangsungsung transisi
					GUI.color=c;

				// Prev appears only after the first player, and next only before the last, so
				// next_detail always stays in range.
				if(detail>0)
				{
					r.width=100*skala;
					r.height=200*skala;
					r.x=0;	
					r.y=280*skala;

					GUI.DrawTexture(r,tb_prev,ScaleMode.StretchToFill,true,10);

					if(sedang_geser==0)
					{
						GUI.skin=skin_gaib;
						if(GUI.Button(r,""))
						{
							next_detail=detail-1;
							transisi=1;
							trans=-1;
							// Both buttons record the outgoing and incoming player, then start a
							// fade-out together with a slide.
							detail_a=detail;
							detail_b=next_detail;
							sedang_geser=0.01f;
							arah_geser=-1;

							speaker.PlayOneShot(sound_geser,0.5f);
						}
					}
				}
				if(detail<(total_pemain-1))
				{
					r.width=100*skala;
					r.height=200*skala;
					r.x=w-r.width;	
					r.y=280*skala;
					
					GUI.DrawTexture(r,tb_next,ScaleMode.StretchToFill,true,10);

					if(sedang_geser==0)	
					{
						GUI.skin=skin_gaib;
						if(GUI.Button(r,""))
						{
							next_detail=detail+1;
							transisi=1;
							trans=-1;
							detail_a=detail;
							detail_b=next_detail;
							sedang_geser=0.01f;
							arah_geser=1;

							speaker.PlayOneShot(sound_geser,0.5f);
						}
					}
				}
		//back
				r.width=320*skl*skala;
				r.height=150*skl*skala;
				r.x=((w-(850*skala))/2)+(70*skala);	
				r.y=h-r.height;
				GUI.DrawTexture(r,tb_back,ScaleMode.StretchToFill,true,10);
		
				GUI.skin=skin_gaib;
				// Back works even during a slide: it resets sedang_geser and starts the fade-out
				// to the list.
				if(GUI.Button(r,""))
				{
					transisi=1;
					trans=-1;
					sedang_geser=0;

					speaker.PlayOneShot(sound_klik);
				}
				
			}
			

	
	}


	/// <summary>
	/// Draws the outgoing photo shifted by sedang_geser*arah_geser*850 units, and the incoming one
	/// a full 850 units behind it on the opposite side.
	/// </summary>
	public void geser_foto()
	{
		//ukuran window
			float w=Screen.width;
			float h=Screen.height;

			skala=h/1280;

		Rect r=new Rect(0,0,1,1);
		
		Rect r2=new Rect(0,0,1,1);

		// Example with skala 1, next, halfway: fgs = 425, so the old photo sits 425 left of center
		// and the new one 425 right of it; at progress 1 the new photo is centered.
		float fgs=sedang_geser*arah_geser*850*skala;

		int ix=detail_a;
	//foto	
		r.width=585*skala;
		r.height=375*skala;
		r.x=((w-r.width)/2)-fgs;
		r.y=195*skala;	
		GUI.DrawTexture(r,daftar_pemain[ix].foto,ScaleMode.StretchToFill,true,10);


		ix=detail_b;
	//foto	
		r.width=585*skala;
		r.height=375*skala;
		// For prev, fgs is negative, so the new photo comes in from the left; next mirrors this
		// from the right.
		r.x=((w-r.width)/2)-(fgs+850*skala);
		if(arah_geser==1)
			r.x=((w-r.width)/2)-(fgs-850*skala);
		r.y=195*skala;	
		GUI.DrawTexture(r,daftar_pemain[ix].foto,ScaleMode.StretchToFill,true,10);

	}
	//keterangan profile
	public string get_tentang(int i)
	{
		// Returns the field label for profile rows 0 to 4; any other index keeps the initial
		// label.
		string str="NAMA :";
		if(i==0)
			str="TTL :";
		if(i==1)
			str="POSISI :";
		if(i==2)
			str="TINGGI/BERAT :";
		if(i==3)
			str="TAHUN BERGABUNG :";
		if(i==4)
			str="TOTAL GOL :";
		return str;
	}
	/// <summary>
	/// Returns the current player's value for the same row; posisi indexes enum_posisi, and any
	/// other index gives a fixed default string.
	/// </summary>
	public string get_isi(int i)
	{
		string str="BUDI SANTOSO";
		if(i==0)
			str=daftar_pemain[detail].ttl.ToUpper();
		if(i==1)
		{
			str=enum_posisi[daftar_pemain[detail].posisi].ToUpper();
		}
		if(i==2)
			str=daftar_pemain[detail].tinggi_berat.ToUpper();
		if(i==3)
			str=daftar_pemain[detail].tahun_gabung.ToUpper();
		if(i==4)
			str=daftar_pemain[detail].total_goal;
		return str;
	}
	
	

}
