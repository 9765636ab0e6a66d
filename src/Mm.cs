/*
 * Plane geometry helpers for drawing elements held as five-double arrays. Slots 0 and 1 hold the
 * end offset from the element's start point, slots 2 and 3 hold the centre offset from the start,
 * and slot 4 holds the kind: 0 is a line, 1 or -1 is an arc by turning direction, and 2 is treated
 * as a point by VzdaPrvB. Pouhel, Uhel, KruKru, KruPri and PriPri turn positions into angles and
 * intersections. The Sb*, Um*, Bodna* and Vzd* methods build on them to check that a found point
 * lies within an arc's sweep or a segment's span. Tolerances come from the SKON family, NENI marks
 * a missing result, and no state is kept between calls.
 */
using System;

public class MM {
	/// <summary>
	/// Tolerances in rising order. VSKON snaps near-zero components, SKON is the default equality
	/// tolerance, SSKON serves the segment span checks in SbPrPr and the reach test in KruKru, and
	/// MSKON serves looser point matches.
	/// </summary>
	public const double VSKON=1e-10;
	public const double SKON=1e-5;
	public const double SSKON=0.001;
	public const double MSKON=0.01;
	public const double MAX_HRA=1e10;
	/// <summary>
	/// NENI stands for "no result": Dln returns it for a nonzero value divided by zero, and the
	/// intersection methods write it over rejected points.
	/// </summary>
	public const double NENI = 1e30;
	/// <summary>
	/// Bounds the radius-widening retries in KruPri, which step by 10, so there are ten tries.
	/// </summary>
	public const int DR = 100;
	public const int MAX_PATH = 255;
	public const double M_PI=3.14159265358979323846;
	/// <summary>
	/// Full turn (2π), used to wrap angles into [0, 2π).
	/// </summary>
	public const double M_PI_C=6.28318530717958623200;
	public const double M_PI_2=1.57079632679489661923;
	public const double M_PI_4=0.78539816339744830962;

	public MM() {
	}
	public bool JeNula(double v)/* if is v zero   */
	{
		if(Math.Abs(v)<SKON) return true;
		return false;
	}//JeNula
	public bool NeniNula(double v)/* if is v different from zero   */
	{
		if (Math.Abs(v) < SKON) return false;
		return true;
	}//NeniNula
	/// <summary>
	/// Integer test that (x,y) lies between (x1,y1) and (x1+x2,y1+y2) on both axes. For x1=0 and
	/// x2=5: x=3 gives 3-5=-2 (inside), while x=-1 gives 1+5=6 (outside). x equal to x1 always
	/// passes.
	/// </summary>
	public bool BodnaPri(int x,int y,int x1,int y1,int x2,int y2)
	{
		if (Math.Abs(x - x1) - x2 * Susi(x - x1) <= 0 && Math.Abs(y - y1) - y2 * Susi(y - y1) <= 0) return true;
		return false;
	}//BodnaPri

	/// <summary>
	/// Copies the first cyklu entries of w2 into w1, so both arrays need at least cyklu slots.
	/// </summary>
	public void CopyMemory(ref double[] w1,ref double[] w2,int cyklu)
	{
		for(int a=0;a<cyklu;a++) w1[a]=w2[a];
	}//CopyMemory
	public void ZeroMemory(ref double[] w1,int cyklu)
	{
		for(int a=0;a<cyklu;a++) w1[a]=0.0;
	}//ZeroMemory

	/// <summary>
	/// (x,y) is the arc's start, so the centre is (x+w[2], y+w[3]). The point must sit at the arc's
	/// radius within MSKON, and its sweep from the start must not exceed the arc's sweep.
	/// </summary>
	public bool BodnaKruF(double x,double y,ref double[] w,double vx,double vy)/* is point vx,vy on arc */
	{
		double r1,r2,uhA,uhP;
		double[] pp=new double[5];

		r1=Hypotf(w[2],w[3]);
		r2=Hypotf(x+w[2]-vx,y+w[3]-vy);
		if(Math.Abs(r1-r2)>MSKON) return false;
		uhA=Uhel(w);
		// The copy keeps the centre and direction of w, and only the end is replaced, so Uhel
		// measures the sweep to the tested point.
		CopyMemory(ref pp,ref w,5);
		pp[0]=vx-x;pp[1]=vy-y;
		uhP=Uhel(pp);
		if(uhA<uhP) return false;
		return true;
	}//BodnaKruF
	/// <summary>
	/// The first four checks reject points outside the segment's bounding box widened by SKON.
	/// After that, the point is on the segment when its distances to both ends add up to the
	/// segment length.
	/// </summary>
	public bool BodnaPriF(double x1,double y1,double dx,double dy,double vx,double vy)/* is point vx,vy on line */
	{
		double a,b,c;

		if(vx-SKON>x1 && vx-SKON>x1+dx) return false;
		if(vx<x1-SKON && vx<x1+dx-SKON) return false;
		if(vy-SKON>y1 && vy-SKON>y1+dy) return false;
		if(vy<y1-SKON && vy<y1+dy-SKON) return false;
		a=Math.Sqrt((x1-vx)*(x1-vx)+(y1-vy)*(y1-vy));
		b=Math.Sqrt((x1+dx-vx)*(x1+dx-vx)+(y1+dy-vy)*(y1+dy-vy));
		c=Math.Sqrt(dx*dx+dy*dy);
		if(Math.Abs((a+b)-c)<SKON) return true;
		return false;
	}//BodnaPriF
	/// <summary>
	/// Division that never throws. Any nonzero value over zero gives NENI, even a negative one, so
	/// Dln(-3,0) is 1e30. 0/0 gives 0. Slopes built this way make vertical lines very steep, and
	/// KruPri and PriPri handle that case.
	/// </summary>
	public double Dln(double w1,double w2)
	{
		if(w2!=0.0) return w1/w2;
		if(w1!=0.0) return NENI;
		return 0.0;
	}//Dln
	public bool FsF(double x1,double x2)//mensi nez skon
	{
		if(Math.Abs(x1-x2)<SKON) return true;
		return false;
	}//FsF
	public bool FsFM(double x1,double x2)//mensi nez MSKON
	{
		if(Math.Abs(x1-x2)<MSKON) return true;
		return false;
	}//FsFM
	public bool FsFS(double x1,double x2)//mensi nez SSKON
	{
		if(Math.Abs(x1-x2)<SSKON) return true;
		return false;
	}//FsFS
	/// <summary>
	/// Rounds half away from zero, so Iokr(2.5)=3 and Iokr(-2.5)=-3.
	/// </summary>
	public int Iokr(double w)/* zaokrouhleni na cele cislo z */
	{
		if(w>0.0) return(int)(w+0.5);
		return(int)(w-0.5);
	}//Iokr

	/// <summary>
	/// Bounding box of an element starting at (xx,yy), written to xs2..yh2. Kinds whose truncated
	/// magnitude exceeds 1 (points and others) return false and leave the box untouched.
	/// </summary>
	public bool KontejPrvku(double[] w,double xx,double yy,ref double xs2,ref double ys2,ref double xh2,ref double yh2)
	{
		double xs=0,ys=0,xh=0,yh=0;

		if (Math.Abs((int)w[4])>1) return false;
		// The box starts inverted so that the first included point sets every side.
		xs2=ys2=1e6;xh2=yh2=-1e6;

		// For an arc, Mez supplies the extremes where the arc crosses the axis directions. The
		// start and end points are added after this.
		if(Math.Abs(w[4])==1.0)/* arc */
		{
			Mez(ref w,ref xs,ref ys,ref xh,ref yh);
		xh2=xx+xh;xs2=xx+xs;yh2=yy+yh;ys2=yy+ys;
		}

		if(xx>xh2) xh2=xx;
		if(xx<xs2) xs2=xx;
		if(yy>yh2) yh2=yy;
		if(yy<ys2) ys2=yy;
		// Moves to the end point so that it is included as well.
		xx=xx+w[0];yy=yy+w[1];
		if(xx>xh2) xh2=xx;
		if(xx<xs2) xs2=xx;
		if(yy>yh2) yh2=yy;
		if(yy<ys2) ys2=yy;
		return true;
	}//KontejPrvku

	/// <summary>
	/// Tangent points on circle 1 (centre x1,y1, radius r1) for lines tangent to both circles.
	/// Points 1 and 2 are for the outer tangents, and points 3 and 4 for the crossing tangents,
	/// which stay MAX_HRA when the circles overlap. Returns false for coincident centres or when
	/// one circle lies inside the other.
	/// </summary>
	public bool KrTeKr(double x1,double y1,double r1,double x2,double y2,double r2,
		ref double tx1,ref double ty1,ref double tx2,ref double ty2,ref double tx3,ref double ty3,ref double tx4,ref double ty4)
	{
		double a,b,c,d;
		double[] w=new double[5];

		ZeroMemory(ref w,5);
		tx3=ty3=tx4=ty4=MAX_HRA;
		if(StejBody(x1,x2,y1,y2)) return false;/* coincidence */

		a=Hypotf(x1-x2,y1-y2);/* d (m) */
		c=Pouhel(x2-x1,y2-y1);
		if(a+r1<=r2 || a+r2<=r1) return false;

		// b becomes π/2 - asin((r1-r2)/a), which equals acos((r1-r2)/a), the angle off the centre
		// line for an outer tangent point. Rotating (r1,0) by c+b and then by -2b gives both
		// points.
		d=-Math.Asin(Dln(r1-r2,a));/* das vzhledem k X */

		b=M_PI_2+d;

		w[0]=r1;w[1]=0;
		Rot(ref w,0,0,b+c,1);
		tx1=w[0]+x1;ty1=w[1]+y1;
		Rot(ref w,0,0,-2*b,1);
		tx2=w[0]+x1;ty2=w[1]+y1;

		// With a <= r1+r2 the circles meet, so there are no crossing tangents.
		if(a-r1-r2 <=0)
		 return true;

		w[0]=r1;w[1]=0;
		// The nested Dln calls simplify to (r1+r2)/a, which gives acos((r1+r2)/a) for the crossing
		// tangent points.
		b=Math.Acos(Dln(r1,Dln(a,r2+r1)*r1));
		d=M_PI_2+b;
		Rot(ref w,0,0,b+c,1);
		tx3=w[0]+x1;ty3=w[1]+y1;
		Rot(ref w,0,0,-2*b,1);
		tx4=w[0]+x1;ty4=w[1]+y1;
		return true;
	}//KrTeKr

	/// <summary>
	/// Cleans up an element in place and reports whether it is usable. Kinds above 1 pass
	/// unchanged. A line needs a nonzero length, and an arc needs a nonzero chord. For an arc, the
	/// centre is moved along the start-to-centre line until it is equally distant from the start
	/// and the end.
	/// </summary>
	public bool Nulesi(ref double[] w)
	{
		double uh,d1,d2,dx,dy;
		int znam;

		if(w[4]>1.0) return true;

		if(Math.Abs(w[0])<VSKON) w[0]=0.0;
		if(Math.Abs(w[1])<VSKON) w[1]=0.0;
		if(Math.Abs(w[2])<VSKON) w[2]=0.0;
		if(Math.Abs(w[3])<VSKON) w[3]=0.0;

		// A line is valid only when its offset is not zero.
		if(w[4]==0)//*** CARA **********************************
			return !(w[0]==0 && w[1]==0);
		//kruznice
		if (w[0]==0 && w[1]==0) return false;
		// uh is the direction from the start to the centre. The step components are swapped in
		// naming: dy holds the x part and dx holds the y part.
		uh=(Pouhel(w[2],w[3]));
		d1=Hypotf(w[2],w[3]);//drak
		d2=Hypotf(w[0]-w[2],w[1]-w[3]);//dab
		dx=.2;
		dy=Math.Cos(uh)*dx;
		dx=Math.Sin(uh)*dx;
		if(Math.Abs(d1-d2)<SKON) return true;
		// znam is +1 to push the centre away from the start, which lengthens d1, when d1 < d2, and
		// -1 otherwise.
		if(d1>d2) znam=-1;else znam=1;
		// A trial step checks whether moving in znam's direction brings d2 toward d1. If it does
		// not, the direction is flipped.
		w[2]+=dy*znam;w[3]+=dx*znam;

		double d2krok;
		d2krok=Hypotf(w[0]-w[2],w[1]-w[3]);
		if((znam==1 && d2krok>d2) || (znam==-1 && d2krok<d2)) znam=-znam;
		w[2]-=dy*znam;w[3]-=dx*znam;
		// Refinement loop. Each step that overshoots (d1 crosses d2) is undone and the step is
		// divided by 10. The loop stops once both step components drop below VSKON.
		while(!(Math.Abs(dy)<VSKON && Math.Abs(dx)<VSKON))/* zpresneni */
		{
		w[2]+=dy*znam;w[3]+=dx*znam;
		d1=Hypotf(w[2],w[3]);d2=Hypotf(w[0]-w[2],w[1]-w[3]);
		if((znam==1 && d1>d2) || (znam==-1 && d1<d2))
		{
			w[2]-=dy*znam;w[3]-=dx*znam;
			dy/=10;dx/=10;
		}
		}

		if(Math.Abs(w[2])<VSKON) w[2]=0;
		if(Math.Abs(w[3])<VSKON) w[3]=0;

		if(w[4]!=0 && w[0]==0 && w[1]==0)
			return false;

		if(w[4]==0 && w[0]==0 && w[1]==0)
			return false;
		return true;
	}//Nulesi

	/// <summary>
	/// Rounds half away from zero to L decimal places. The table is indexed by 10+L, so L must lie
	/// in -10..10. Okrd(1.23456,2) uses aa=100, giving 123.956 truncated to 123, then 1.23.
	/// Okrd(1234,-2) uses aa=0.01, giving 12.84 truncated to 12, then 1200.
	/// </summary>
	public double Okrd(double w,int L)
	{
		double[] a={VSKON,1e-9,1e-8,1e-7,1e-6,1e-5,1e-4,0.001,0.01,0.1,1.0,10.0,100.0,1000.0,10000.0,100000.0,1000000.0,10000000.0,1e8,1e9,1e10};
		double aa=a[10+L];
		long ok;

		if(w>0.0) ok=(long)(w*aa+0.5);
		else ok=(long)(w*aa-0.5);
		return ok/aa;
	}//Okrd
	/// <summary>
	/// Scales by 10^l, rounds half away from zero by way of MSign, divides back and truncates to
	/// long. okrl(-2.5,0) gives -3.
	/// </summary>
	private long okrl(double w,int l)
	{
		double b=Math.Pow(10.0,l);
		long a=(long)((w*b)+0.5*MSign(1.0,w));

		return (long)(a/b);
	}//okrl


	/// <summary>
	/// Angles are measured from the start direction (-w[2],-w[3]) to each point as seen from (x,y),
	/// wrapped into [0,2π). Multiplying by w[4] reverses the comparison for clockwise arcs. Returns
	/// 0 when the first point's scaled angle is larger, otherwise 1.
	/// </summary>
	public int Porovuhl(double x,double y,ref double[] w,double vx,double vy,double vx1,double vy1)
	{
		double xb1,xb2;
		double uh1,uh2;

		xb1=Pouhel(-w[2],-w[3]);
		xb2=Pouhel(vx-x,vy-y); uh1=xb1-xb2;
		if(xb1<xb2) uh1+=M_PI_C;
		xb2=Pouhel(vx1-x,vy1-y);uh2=xb1-xb2;
		if(xb1<xb2) uh2+=M_PI_C;
		if(uh1*w[4] >uh2*w[4]) return 0;
		return 1;
	}//Porovuhl

	/// <summary>
	/// Splits an arc at (x,y), given relative to its start. w1 keeps the start and centre and ends
	/// at (x,y). w2 starts at (x,y), so its end and centre are shifted by (x,y). Example: end (2,0)
	/// and centre (1,0) split at (1,1) give w1 = end (1,1), centre (1,0) and w2 = end (1,-1),
	/// centre (0,-1).
	/// </summary>
	public void RozdelKruznici(ref double[] w,ref double[] w1,ref double[] w2,double x,double y)
	{

		w1[0]=x;w1[1]=y;w1[2]=w[2];w1[3]=w[3];w1[4]=w2[4]=w[4];

		w2[0]=w[0]-x;w2[1]=w[1]-y;w2[2]=w[2]-x;w2[3]=w[3]-y;
		if(Math.Abs(w1[0])<VSKON) w1[0]=0.0;
		if(Math.Abs(w1[1])<VSKON) w1[1]=0.0;
		if(Math.Abs(w1[2])<VSKON) w1[2]=0.0;
		if(Math.Abs(w1[3])<VSKON) w1[3]=0.0;
		if(Math.Abs(w2[0])<VSKON) w2[0]=0.0;
		if(Math.Abs(w2[1])<VSKON) w2[1]=0.0;
		if(Math.Abs(w2[2])<VSKON) w2[2]=0.0;
		if(Math.Abs(w2[3])<VSKON) w2[3]=0.0;
		}//RozdelKruznici
	/// <summary>
	/// Halves an arc at its angular midpoint. w2 serves as scratch until its final values are
	/// written.
	/// </summary>
	public void RozpulKruznici(ref double[] w,ref double[] w1,ref double[] w2)
	{
		double uh;

		ZeroMemory(ref w2,5);/* pocatecni absolutni souradniceg pro rot */
		// The start point seen from the centre. It is rotated by half the sweep, signed by the
		// direction, to reach the midpoint.
		w2[0]=-w[2];w2[1]=-w[3];
		uh=Uhel(w)*w[4];
		Rot(ref w2,0,0,uh/2.0,1);
		w1[0]=w[2]+w2[0];w1[1]=w[3]+w2[1];
		w1[2]=w[2];w1[3]=w[3];
		w1[4]=w[4];

		// The centre as seen from the midpoint, and the remaining end offset measured from the
		// midpoint.
		w2[2]=-w2[0];w2[3]=-w2[1];w2[0]=w[0]-w1[0];w2[1]=w[1]-w1[1];
		w2[4]=w1[4];

		if(Math.Abs(w1[0])<VSKON) w1[0]=0.0;
		if(Math.Abs(w1[1])<VSKON) w1[1]=0.0;
		if(Math.Abs(w1[2])<VSKON) w1[2]=0.0;
		if(Math.Abs(w1[3])<VSKON) w1[3]=0.0;
		if(Math.Abs(w2[0])<VSKON) w2[0]=0.0;
		if(Math.Abs(w2[1])<VSKON) w2[1]=0.0;
		if(Math.Abs(w2[2])<VSKON) w2[2]=0.0;
		if(Math.Abs(w2[3])<VSKON) w2[3]=0.0;
		}//RozpulKruznici
	/// <summary>
	/// (x1,y1) and (x2,y2) are arc centres here. Returns true and leaves the point in vx,vy when
	/// one of the two circle intersections lies within both arcs' sweeps. Coincident centres return
	/// false.
	/// </summary>
	public bool SbKrKr(double x1,double y1,ref double[] w1,double x2,double y2,ref double[] w2,ref double vx,ref double vy)
	{
		double[] pp1=new double[5],pp2=new double[5];
		double u1,u2,uh1,uh2;
		double vx2=0,vy2=0;

		// Arc 1 ending exactly at arc 2's start does not count as an intersection.
		if(StejBody( x1-w1[2]+w1[0],x2-w2[2],y1-w1[3]+w1[1],y2-w2[3] )) return false;

		if(StejBody(x1,x2,y1,y2)) return false;
		if(!KruKru(x1,y1,Hypotf(w1[2],w1[3]),x2,y2,Hypotf(w2[2],w2[3]),ref vx,ref vy,ref vx2,ref vy2))
			return false;
		CopyMemory(ref pp1,ref w1,5);CopyMemory(ref pp2,ref w2,5);
		u1=Uhel(w1);u2=Uhel(w2);
		for(int a=0;a<2;a++)
		{
		// The intersection is re-expressed relative to the arc's start (centre minus the centre
		// offset), so Uhel gives its sweep.
		pp1[0]=vx-(x1-pp1[2]);pp1[1]=vy-(y1-pp1[3]);
		uh1=Uhel(pp1);

		pp2[0]=vx-(x2-pp2[2]);pp2[1]=vy-(y2-pp2[3]);
		uh2=Uhel(pp2);
		// Lets the case through where the point sits at both arcs' ends, even if rounding put the
		// sweep slightly past it.
		if(StejBody(u1,uh1,u2,uh2)) return true;
		if(uh1<=u1 && uh2<=u2) return true;
		vx=vx2;vy=vy2;
		}

		return false;
	}//SbKrKr
	/// <summary>
	/// Like SbKrKr but keeps both intersections. A point outside either arc's sweep is set to NENI,
	/// and true means at least one point survived. With Vcetne nonzero, arc endpoints are included.
	/// </summary>
	public bool SbKrKr2(double x1,double y1,ref double[] w1,double x2,double y2,ref double[] w2,ref double vx1,ref double vy1,ref double vx2,ref double vy2,int Vcetne)
	{
		double[] pp1=new double[5],pp2=new double[5];
		double u1,u2,uh1,uh2;
		double r1,r2;

		if(StejBody(x1,x2,y1,y2)) return false;

		CopyMemory(ref pp1,ref w1,5);CopyMemory(ref pp2,ref w2,5);
		u1=Uhel(w1);u2=Uhel(w2);
		r1=Hypotf(w1[2],w1[3]);r2=Hypotf(w2[2],w2[3]);
		if(!KruKru(x1,y1,r1,x2,y2,r2,ref vx1,ref vy1,ref vx2,ref vy2))
			return false;

		pp1[0]=vx1-(x1-pp1[2]);pp1[1]=vy1-(y1-pp1[3]);
		uh1=Uhel(pp1);

		pp2[0]=vx1-(x2-pp2[2]);pp2[1]=vy1-(y2-pp2[3]);
		uh2=Uhel(pp2);
		// A point at the arc's start makes Uhel return 2π. When Vcetne is set, that is turned into
		// 0 so the start counts as inside.
		if(Vcetne!=0 && Math.Abs(uh1-M_PI_C)<SKON && Math.Abs(x1-pp1[2]-vx1)<SKON && Math.Abs(y1-pp1[3]-vy1)<SKON) uh1=0;
		if(Vcetne!=0 && Math.Abs(uh2-M_PI_C)<SKON && Math.Abs(x2-pp2[2]-vx1)<SKON && Math.Abs(y2-pp2[3]-vy1)<SKON) uh2=0;
		// A sweep within SKON of the arc's own sweep is snapped to it, which includes the end
		// point.
		if(Vcetne!=0 && Math.Abs(uh1-u1)<SKON) uh1=u1;
		if(Vcetne!=0 && Math.Abs(uh2-u2)<SKON) uh2=u2;
		if(uh1>u1 || uh2>u2) vx1=vy1=NENI;

		pp1[0]=vx2-(x1-pp1[2]);pp1[1]=vy2-(y1-pp1[3]);
		uh1=Uhel(pp1);

		pp2[0]=vx2-(x2-pp2[2]);pp2[1]=vy2-(y2-pp2[3]);
		uh2=Uhel(pp2);
		if(Vcetne!=0 && Math.Abs(uh1-M_PI_C)<SKON && Math.Abs(x1-pp1[2]-vx2)<SKON && Math.Abs(y1-pp1[3]-vy2)<SKON) uh1=0;
		if(Vcetne!=0 && Math.Abs(uh2-M_PI_C)<SKON && Math.Abs(x2-pp2[2]-vx2)<SKON && Math.Abs(y2-pp2[3]-vy2)<SKON) uh2=0;
		if(Vcetne!=0 && Math.Abs(uh1-u1)<SKON) uh1=u1;
		if(Vcetne!=0 && Math.Abs(uh2-u2)<SKON) uh2=u2;
		if(uh1>u1 || uh2>u2) vx2=vy2=NENI;

		// A second point equal to the first is dropped, so a tangent contact is reported once.
		if (StejBody(vx1, vx2, vy1, vy2)) vx2 = vy2 = NENI;
		if(vx1!=NENI || vy1!=NENI || vx2!=NENI || vy2!=NENI) return true;
		return false;
	}//SbKrKr2
	/// <summary>
	/// Intersection of an arc (centre x,y) with the segment from (x1,y1) by (dx,dy), returning the
	/// first candidate that passes. m=1 rejects a hit within MSKON of the segment's far end, and
	/// m=2 rejects one at its start.
	/// </summary>
	public bool SbKrPr(double x,double y,ref double[] w,double x1,double y1,double dx,double dy,ref double vx,ref double vy,int m)
	{
		double[] w1=new double[5];
		double u1,uh1;
		double r=0;
		double vx1=0,vy1=0;

		r=Hypotf(w[2],w[3]);
		if(!KruPri(x,y,r,x1,y1,Dln(dy,dx),ref vx,ref vy,ref vx1,ref vy1))
		 return false;
		u1=Uhel(w);
		for(int a=0;a<2;a++)
		{
		CopyMemory(ref w1,ref w,5);
		w1[0]=vx-(x-w1[2]);w1[1]=vy-(y-w1[3]);
		// The per-axis sum-of-distances tests keep the point within the segment's span. For x1=0,
		// dx=4 and vx=5, 5+1-4=2 exceeds SKON, so the point is rejected.
		if(
			((Math.Abs(x1-vx)+Math.Abs(x1+dx-vx)-Math.Abs(dx)<=SKON)
			&&(Math.Abs(y1-vy)+Math.Abs(y1+dy-vy)-Math.Abs(dy)<=SKON)
			)
			&&
(
			(m!=1 ||(
				(Math.Abs(vx-x1-dx)>=MSKON)
				||(Math.Abs(vy-y1-dy)>=MSKON)
				)
 )
			&&(
		   (m!=2)
		   ||((Math.Abs(vx-x1)>=MSKON)
				||(Math.Abs(vy-y1)>=MSKON)
 )
		)
		))
		{uh1=Uhel(w1);if(uh1-u1<=SKON)return true;}

		vx=vx1;vy=vy1;
		}

		return false;
	}//SbKrPr
	/// <summary>
	/// Two-point version of SbKrPr. Each candidate must lie on the segment (BodnaPriF) and within
	/// the arc's sweep, otherwise it becomes NENI.
	/// </summary>
	public bool SbKrPr2(double x,double y,double[] w,double x1,double y1,double dx,double dy,ref double vx1,ref double vy1,ref double vx2,ref double vy2,int Vcetne)
	{
		double[] pp=new double[5];
		double u,uh;
		double r,dx2;

		r=Hypotf(w[2],w[3]); dx2=Dln(dy,dx);
		if(!KruPri(x,y,r,x1,y1,dx2,ref vx1,ref vy1,ref vx2,ref vy2))
		 return false;
		u=Uhel(w);
		CopyMemory(ref pp,ref w,5);
		pp[0]=vx1-(x-pp[2]);pp[1]=vy1-(y-pp[3]);
		uh=Uhel(pp);
		// When Vcetne is set and the arc is not a full circle, a hit at the arc's start counts as
		// sweep 0.
		if(Vcetne !=0 && u<M_PI_C && pp[0]==0 && pp[1]==0) uh=0;
		if(Vcetne != 0 && Math.Abs(u-uh)<SKON) uh=u;
		if(!BodnaPriF(x1,y1,dx,dy,vx1,vy1) || uh>u) vx1=vy1=NENI;
		CopyMemory(ref pp,ref w,5);
		pp[0]=vx2-(x-pp[2]);pp[1]=vy2-(y-pp[3]);
		uh=Uhel(pp);
		if (Vcetne != 0 && u<M_PI_C && pp[0]==0 && pp[1]==0) uh=0;
		if (Vcetne != 0 && Math.Abs(u-uh)<SKON) uh=u;
		if (!BodnaPriF(x1,y1,dx,dy,vx2,vy2) || uh>u) vx2=vy2=NENI;

		if (StejBody(vx1, vx2, vy1, vy2)) vx2 = vy2 = NENI;

		if(vx1!=NENI || vy1!=NENI || vx2!=NENI || vy2!=NENI) return true;
		return false;
	}//SbKrPr2
	/// <summary>
	/// Intersection of two segments through PriPri on their slopes. The point must then lie within
	/// both segments' spans by SSKON on each axis. Parallel segments return false.
	/// </summary>
	public bool SbPrPr(double x1,double y1, double dx1, double dy1,
	double x2,double y2, double dx2, double dy2,ref double vx,ref double vy)
	{

	if(!PriPri(x1,y1,Dln(dy1,dx1),x2,y2,Dln(dy2,dx2),ref vx,ref vy))
		return false;

	if(Math.Abs(x1-vx)+Math.Abs(x1+dx1-vx)-Math.Abs(dx1)>SSKON) return false;
	if(Math.Abs(y1-vy)+Math.Abs(y1+dy1-vy)-Math.Abs(dy1)>SSKON) return false;
	if(Math.Abs(x2-vx)+Math.Abs(x2+dx2-vx)-Math.Abs(dx2)>SSKON) return false;
	if(Math.Abs(y2-vy)+Math.Abs(y2+dy2-vy)-Math.Abs(dy2)>SSKON) return false;

	if(Math.Abs(Dln(dy1,dx1)-Dln(dy2,dx2))<=SKON)
	{
	 double tgab=x2-x1;

	 if(Dln(Math.Abs(y2-y1),tgab)-Dln(dy1,dx1)<=SKON)
	 {
	  double x1k=x1+dx1,y1k=y1+dy1;
	  if(Math.Abs(x1-x2)-dx2*MSign(1,x1-x2)<SKON && Math.Abs(y1-y2)-dy2*MSign(1,y1-y2) <SKON)
	  {
		vx=x1;vy=y1;
	  }

	  else if(Math.Abs(x1k-x2)-dx2*MSign(1,x1k-x2)<SKON && Math.Abs(y1k-y2)-dy2*MSign(1,y1k-y2) <SKON)
	  {
		vx=x1k;vy=y1k;
	  }
	 }//tgab
	}//dk1=dk2
	 return true;
	}//SbPrPr
	/// <summary>
	/// Sign of an integer: -1, 0 or 1.
	/// </summary>
	public int Susi(int x)//vrati znak cisla
	{
		if (x>0) return 1;
		if(x == 0) return x;
		return -1;
	}//Susi
	public void Swap(ref byte a,ref byte b)
	{
		byte c=a;a=b;b=c;
	}//Swap
	public void Swap(ref int a,ref int b)
	{
		int c = a;
		a=b;b=c;
	}//Swap
	/// <summary>
	/// Law of cosines: the angle opposite side c. Sides 3, 4, 5 give cosine 0, so the result is
	/// π/2. A zero side gives 0, and a cosine outside [-1,1] is clamped to 0 or π.
	/// </summary>
	public double UhelTroj(double a,double b,double c)
	{
		double aa;

		if(2*a*b==0) return 0;
		aa=(a*a+b*b-c*c )/ (2*a*b);
		if(aa>=1.0)return 0.0;
		if(aa<=-1.0)return M_PI;
		return Math.Acos(aa);
	}//UhelTroj

	/// <summary>
	/// Turning angle at the joint between p1's end and p2's start. u1 is the reversed direction at
	/// p1's end, and u2 is the forward direction at p2's start. Line (1,0) followed by line (0,1)
	/// gives π-π/2 = π/2. A straight continuation gives π, and a full reversal gives 0.
	/// </summary>
	public double UhpObec(ref double[] p1,ref double[] p2)
	{
		double u1, u2;

		if(p1[4]==0.0)
		u1=Pouhel(-p1[0],-p1[1]);
		else
		{
		 // The radius angle at the end plus π/2 is the clockwise forward direction reversed. A
		 // counterclockwise arc adds π more to match its own direction.
		 u1=(Pouhel(p1[0]-p1[2],p1[1]-p1[3])+M_PI_2) % M_PI_C;
		 if(p1[4]==1.0) u1=(u1+M_PI)%M_PI_C;
		}

		if(p2[4]==0.0)
		 u2=Pouhel(p2[0],p2[1]);
		else
		{
		 // Pouhel(p2[2],p2[3]) points from the start to the centre. Adding π/2 gives the clockwise
		 // forward tangent, and adding another π gives the counterclockwise one.
		 u2=(Pouhel(p2[2],p2[3])+M_PI_2) % M_PI_C;
		 if(p2[4]==1.0) u2=(u2+M_PI)%M_PI_C;
		}
		// Directions that are equal, or that differ by nearly a full turn, count as no turn.
		if(Math.Abs(u1-u2)<SKON) return 0;
		if(Math.Abs(u1-u2)>M_PI_C-SKON) return 0;
		if(Math.Abs(u1-u2)<SKON || u1<u2) return u1-u2+M_PI_C;
		return u1-u2;
	}//UhpObec
	/// <summary>
	/// Returns 1 when two arcs (given by centres) share a point within both sweeps, otherwise 0.
	/// The same centre with the same radius returns 1 without looking at the sweeps.
	/// </summary>
	public int UmKrKr(double x1,double y1,ref double[] w1,double x2,double y2,ref double[] w2)
	{
		double r1,r2,u1,u2;
		double vx1=0,vy1=0,vx2=0,vy2=0;
		double uh1=0,uh2=0;

		double[] pp1=new double[5],pp2=new double[5];

		r1=Hypotf(w1[2],w1[3]);r2=Hypotf(w2[2],w2[3]);
		if(StejBody( x1,x2,y1,y2 )&& FsF(r1,r2)) return 1;

		if(!KruKru(x1,y1,r1,x2,y2,r2,ref vx1,ref vy1,ref vx2,ref vy2))
		 return 0;

		CopyMemory(ref pp1,ref w1,5);CopyMemory(ref pp2,ref w2,5);
		u1=Uhel(w1);u2=Uhel(w2);
		for(int a=0 ;a<2;a++)
		{
		pp1[0]=vx1-(x1-pp1[2]);pp1[1]=vy1-(y1-pp1[3]);
		uh1=Uhel(pp1);
		// A hit at an arc's start gets sweep 0, except on a full circle, where 2π already equals
		// the arc's own sweep.
		if(pp1[0]==0 && pp1[1]==0)
		 if(!(w1[0]==0 && w1[1]==0))
		  uh1=0;

		pp2[0]=vx1-(x2-pp2[2]);pp2[1]=vy1-(y2-pp2[3]);
		uh2=Uhel(pp2);
		if(pp2[0]==0 && pp2[1]==0)
		 if(!(w2[0]==0 && w2[1]==0))
		  uh2=0;

		if(u2-uh2>-SKON && u1-uh1>-SKON )
		{
			 return 1;
		}
		vx1=vx2;vy1=vy2;  // kdyz ma 2. verze
		}


		return 0;
	}//UmKrKr
	/// <summary>
	/// True when the segment crosses the arc (centre wx,wy) strictly inside its sweep by more than
	/// SKON. A hit at the arc's start gives 2π%2π = 0, which is accepted.
	/// </summary>
	public bool UmKrPr(double wx,double wy,ref double[] ws,
	double x1p,double y1p,double dx1,double dy1)
	{
		double a,b,c,e;
		double x1=0,y1=0,x2=0,y2=0;
		double[] pp=new double[5];

		e=c=Hypotf(ws[2],ws[3]);
		e+=SKON;
		// A fast reject when the segment lies entirely to one side of the circle's square, widened
		// by SKON.
		if((x1p<wx-e) && (x1p+dx1<wx-e)) return false;
		if((x1p>wx+e) && (x1p+dx1>wx+e)) return false;
		if((y1p<wy-e) && (y1p+dy1<wy-e)) return false;
		if((y1p>wy+e) && (y1p+dy1>wy+e)) return false;
		if(!KruPri(wx,wy,c,x1p,y1p,Dln(dy1,dx1),ref x1,ref y1,ref x2,ref y2))
		 return false;
		a=Uhel(ws);
		CopyMemory(ref pp,ref ws,5);
		for (int i=0;i<2;i++)
		{
		// The second pass swaps in the other candidate, so a single test covers both points.
		if(i==1) {Swap(ref x1,ref x2);Swap(ref y1,ref y2);}
		if(BodnaPriF(x1p,y1p,dx1,dy1,x1,y1))
		{
		pp[0]=x1-(wx-pp[2]);
		pp[1]=y1-(wy-pp[3]);
		b=Uhel(pp)%M_PI_C;
		 if(a-b>SKON) return true;
		}
		}
		return false;
	}//UmKrPr

	/// <summary>
	/// Returns 1 when the segments intersect within both spans, otherwise 0. Disjoint bounding
	/// boxes and parallel segments give 0.
	/// </summary>
	public int UmPrPr(double px1,double py1,double dx1,double dy1,double px2,double py2,double dx2,double dy2)
	{
		double vx=0,vy=0;

		if(Math.Max(px1,px1+dx1)+SKON<Math.Min(px2,px2+dx2)) return 0;
		if(Math.Min(px1,px1+dx1)-SKON>Math.Max(px2,px2+dx2)) return 0;
		if(Math.Max(py1,py1+dy1)+SKON<Math.Min(py2,py2+dy2)) return 0;
		if(Math.Min(py1,py1+dy1)-SKON>Math.Max(py2,py2+dy2)) return 0;
		if(PriPri(px1,py1,Dln(dy1,dx1),px2,py2,Dln(dy2,dx2),ref vx,ref vy))
		{
	      if(!BodnaPriF(px1,py1,dx1,dy1,vx,vy)) return 0;
		  if(!BodnaPriF(px2,py2,dx2,dy2,vx,vy)) return 0;
		 return 1;
		}

		return 0;
	}//UmPrPr
	/// <summary>
	/// Distance from (x,y) to an element starting at (xk,yk). The nearest point goes to xx,yy.
	/// Returns NENI when that distance exceeds vzd.
	/// </summary>
	public double VzdaPrvB(double xk,double yk,ref double[] pp,double x,double y,double vzd,ref double xx,ref double yy)
	{
		double a,b,c;
		double xx1=0,yy1=0,xx2=0,yy2=0;
		double uh;
		double[] pp2=new double[5];
		b=c=0.0;
		if(pp[4]==0.0)/* **********************   CARA */
		{
		  uh=Math.Atan2(pp[1],pp[0]);
		  if(uh<0) uh+=M_PI_C;
		  // Perpendicular distance to the infinite line through the segment. This is an early
		  // reject.
		  if(Math.Abs((xk-x)*Math.Cos(uh+M_PI_2)+(yk-y)*Math.Sin(uh+M_PI_2)) >vzd) return NENI;

		  // Foot of the perpendicular: the line's slope meets the perpendicular slope (-dx/dy)
		  // through (x,y).
		  PriPriF(xk,yk,Dln(pp[1],pp[0]),x,y,Dln(-pp[0],pp[1]),ref b,ref c);
		  a=Hypotf(b-x,c-y);
		  if(a>vzd) return NENI;

		  // The foot is used only when it lies inside the segment by more than 0.1 on x, or else
		  // on y. Otherwise the nearer end point is taken.
		  if(Math.Abs(b-xk)-pp[0]*MSign(1,b-xk)<-0.1)
		  {xx=b;yy=c;}
		  else if(Math.Abs(c-yk)-pp[1]*MSign(1,c-yk)<-0.1)
		  {xx=b;yy=c;}
		  else
		  {
			b=Hypotf(x-xk,y-yk);
			c=Hypotf(x-xk-pp[0],y-yk-pp[1]);
			if(b<c){xx=xk;yy=yk;}
			else {xx=xk+pp[0];yy=yk+pp[1];}
			a=Hypotf(x-xx,y-yy);
		  }
		if(a>vzd) return NENI;
		return a;
		}
		// Kind 2 is a single point at (xk,yk).
		if(pp[4]==2.0)/* ************************  BOD */
		{
		a=Hypotf(xk-x,yk-y);xx=xk;yy=yk;
		if(a>vzd) return NENI;
		return a;
		}/* bod */
		/* ***********************   OBLOUK */
		a=Hypotf(pp[2],pp[3]);
		// Rejects only points further than vzd outside the circle. Points inside the circle
		// continue.
		if(Hypotf(xk+pp[2]-x,yk+pp[3]-y)-a>vzd) return NENI;
		// The line through the centre and (x,y) meets the circle at the nearest and farthest
		// points, and the nearer one is kept.
		KruPri(xk+pp[2],yk+pp[3],a,x,y,Dln(y-yk-pp[3],x-xk-pp[2]),ref xx1,ref yy1,ref xx2,ref yy2);

		if(Hypotf(x-xx1,y-yy1)>Hypotf(x-xx2,y-yy2)) {xx1=xx2;yy1=yy2;}
		CopyMemory(ref pp2,ref pp,5);
		pp2[0]=xx1-xk;pp2[1]=yy1-yk;

		// If that point lies within the arc's sweep it is the nearest point. Otherwise the nearer
		// arc end is used.
		if(Uhel(pp)>Uhel(pp2)) {xx=xx1;yy=yy1;}
		else
		{ //pak na krajni body kruznice
		 xx1=Hypotf(x-xk,y-yk);yy1=Hypotf(x-xk-pp[0],y-yk-pp[1]);
		 if(xx1<yy1){xx=xk;yy=yk;}
		 else {xx=xk+pp[0];yy=yk+pp[1];}
		}
		a=Hypotf(x-xx,y-yy);if(a>vzd) return NENI;
		return a;
	}//VzdaPrvB
	/// <summary>
	/// Distance between two elements starting at (x1,y1) and (x2,y2). It returns as soon as any
	/// end-to-element distance falls below spar.
	/// </summary>
	public double VzdPrxPr(
		double x1,double y1,ref double[] w1,
		double x2,double y2,ref double[] w2,double spar)
	{
		double a,b,c,e,f,g,j,k,l,m; // vzdalenosti primek,bodu,...
		double xx=0,yy=0,pomap,pomex,pomey,pomer,pomar3;
		double pomapx=0,pomapy=0,pombx=0,pomby=0,vx1=0,vy1=0;
		int na=0;
		double[] pp1=new double[5],pp2=new double[5],pp3=new double[5];

		if(w1[4]==0 && w2[4]== 0)//cara-cara
		{
		  a=x1+w1[0];b=y1+w1[1];c=x2+w2[0];e=y2+w2[1];

		  // Line-line case: each segment's ends are measured to the other segment. Crossing
		  // segments give -100.
		  f=VzdaPrvB(x1,y1,ref w1,x2,y2,1000000,ref xx,ref yy);//bod 1
		  if(f<spar) return f;
		  g=VzdaPrvB(x1,y1,ref w1,c,e,1000000,ref xx,ref yy);//bod 2
		  if(g<spar) return g;
		  j=VzdaPrvB(x2,y2,ref w2,x1,y1,1000000,ref xx,ref yy);//bod 3
		  if(j<spar) return j;
		  k=VzdaPrvB(x2,y2,ref w2,a,b,1000000,ref xx,ref yy);//bod 4
		  if(k<spar) return k;
		  na=UmPrPr( x1,y1,w1[0],w1[1],x2,y2,w2[0],w2[1]);

		  if(na==1 ) return -100;
		  return Math.Min(Math.Min(f,g),Math.Min(j,k));
		 }

		CopyMemory(ref pp1,ref w1,5); CopyMemory(ref pp2,ref w2,5);
		/* *** musi se upravit tak, aby prima byla prvni ********* */
		if(w2[4]==0 && Math.Abs(w1[4])==1)
		{
		 // Swaps the arc and line so that the line is handled first.
		 Swap(ref x1,ref x2);Swap(ref y1,ref y2);
		 CopyMemory(ref pp3,ref pp1,5);
		 CopyMemory(ref pp1,ref pp2,5);
		 CopyMemory(ref pp2,ref pp3,5);
		}

		/* *** PRVNI A CTVRTA ******************************************/
		if(pp1[4]==0 && Math.Abs(pp2[4])==1)/* pp1 cara */
		{
		a=x1+pp1[0];b=y1+pp1[1];

		// f and g are the line ends measured to the arc, and l and m are the arc ends measured to
		// the line.
		f=VzdaPrvB(x2,y2,ref pp2,x1,y1,1000000,ref xx,ref yy);//bod 1
		if(f<spar) return f;
		g=VzdaPrvB(x2,y2,ref pp2,a,b,1000000,ref xx,ref yy);//bod 2
		if(g<spar) return g;
		l=VzdaPrvB(x1,y1,ref pp1,x2,y2,1000000,ref xx,ref yy);//bod 3
		if(l<spar) return l;
		m=VzdaPrvB(x1,y1,ref pp1,x2+pp2[0],y2+pp2[1],1000000,ref xx,ref yy);//bod 4
		if(m<spar) return m;

		pomex=x2+pp2[2];pomey=y2+pp2[3];
		pomer=Hypotf(pp2[2],pp2[3]);
		pomap=Hypotf(pomex-x1,pomey-y1);
		pomar3=Hypotf(pomex-a,pomey-b);

		// Both line ends inside the circle means the segment cannot reach the arc, so only the end
		// distances count.
		if(pomap<pomer && pomar3<pomer)
		 return Math.Min(f,g);//cil

		if(KruPri(pomex,pomey,pomer,x1,y1,Dln(pp1[1],pp1[0]),ref pomapx,ref pomapy,ref pombx,ref pomby))
		{
		 // A true crossing with the arc gives distance 0. Otherwise, circle hits that lie on the
		 // segment (tested on rounded integer coordinates) are measured to the arc.
		 if(SbKrPr(pomex,pomey,ref pp2,x1,y1,pp1[0],pp1[1],ref vx1,ref vy1,0)) return 0;
		 j=k=10000.0;
		 if(BodnaPri((int)(pomapx+0.5),(int)(pomapy+0.5),(int)(x1+0.5),(int)(y1+0.5),(int)(pp1[0]+0.5),(int)(pp1[1]+0.5)))
		  j=VzdaPrvB(x2,y2,ref pp2,pomapx,pomapy,1000000,ref xx,ref yy);
		 if(BodnaPri((int)(pombx+0.5),(int)(pomby+0.5),(int)(x1+0.5),(int)(y1+0.5),(int)(pp1[0]+0.5),(int)(pp1[1]+0.5)))
		  k=VzdaPrvB(x2,y2,ref pp2,pombx,pomby,1000000,ref xx,ref yy);

		 return Math.Min(Math.Min(f,g),Math.Min(Math.Min(j,k),Math.Min(l,m)));
		}//KruPri

		// When the line misses the circle, the foot of the perpendicular from the centre is
		// measured to the arc if it lies on the segment.
		PriPri(pomex,pomey,Dln(-pp1[0],pp1[1]),x1,y1,Dln(pp1[1],pp1[0]),ref pomapx,ref pomapy);
		j=10000;
		if(BodnaPri((int)(pomapx+0.5),(int)(pomapy+0.5),(int)(x1+0.5),(int)(y1+0.5),(int)(pp1[0]+0.5),(int)(pp1[1]+0.5)))
		{
		j=VzdaPrvB(x2,y2,ref pp2,pomapx,pomapy,1000000,ref xx,ref yy);//bod f
		}

		return Math.Min(Math.Min(f,g),Math.Min(Math.Min(l,m),j));
		}/* KONEC PRVNI  CARA U */
	   return 0.0;
	}//VzdPrxPr
	/// <summary>
	/// Signed perpendicular distance from (x1,y1) to the line through (x,y) at angle a, positive to
	/// the left. For a=0 and a point 2 above, it gives 2.
	/// </summary>
	public double VzPriBod(double x,double y,double a,double x1,double y1)
	{
		return (x1-x)*Math.Cos(a+M_PI_2)+(y1-y)*Math.Sin(a+M_PI_2);
	}//VzPriBod
	/// <summary>
	/// atan2 mapped into [0,2π). Components below SKON are zeroed first, so nearly axial directions
	/// land exactly on 0, π/2, π or 3π/2.
	/// </summary>
	public double Pouhel(double xx,double yy)	//0-2pi
	{
		double d;
		if(Math.Abs(yy)<SKON) yy=0;
		if(Math.Abs(xx)<SKON) xx=0;
		d=Math.Atan2(yy,xx);
		if(d<0) return M_PI_C+d;
		return d;
	}//Pouhel
	/// <summary>
	/// Extremes of an arc relative to its start, set only where the arc passes an axis direction.
	/// Sides that are not passed stay 0, which is the start itself.
	/// </summary>
	public void Mez(ref double[] w,ref double xs,ref double ys,ref double xh,ref double yh)
	{
		double r,t1,t2;
		double pi32=3.0*M_PI/2.0;
		double pi52=5.0*M_PI/2.0;
		double pi3=3.0*M_PI;
		double pi72=7.0*M_PI/2.0;

		xs=ys=xh=yh=0.0;

		r=Hypotf(w[2],w[3]);t1=Pouhel(-w[2],-w[3]);
		t2=Pouhel(w[0]-w[2],w[1]-w[3]);
		// For a clockwise arc the angles are swapped, so that t1..t2 always runs counterclockwise.
		if(w[4]==-1) Swap(ref t1,ref t2);
		// t2 is moved above t1. A full circle gets a whole extra turn, so every test from 760
		// onwards passes.
		if((w[0]==0.0 && w[1]==0.0)) t2+=M_PI_C;
		else if(t2<=t1) t2+=M_PI_C;
		// Each test catches the arc passing the direction both in the first turn and after
		// wrapping. For example, t1=3π/2 and t2=5π/2+ε crosses 0 and π/2.
		if(t2>M_PI_C) xh=r+w[2];
		if(t1<M_PI_2 &&  t2>M_PI_2 || t2>pi52) yh=r+w[3];
		if(t1<M_PI &&  t2>M_PI || t2>pi3) xs=-r+w[2];
		if(t1<pi32 &&  t2>pi32 || t2>pi72) ys=-r+w[3];
		return;
	}//Mez

	public double Hypotf(double x,double y)
	{
		return Math.Sqrt(x*x+y*y);
	}//Hypotf

	/// <summary>
	/// Note the argument order: both x values first, then both y values.
	/// </summary>
	public bool StejBody(double x1,double x2,double y1,double y2)/* je stejny bod ? */
	{
		if(Math.Abs(x1-x2)<SKON && Math.Abs(y1-y2)<SKON) return true;
		return false;
	}//StejBody
	public bool StejBodyM(double x1,double x2,double y1,double y2)/* je "stejny" bod ? */
	{
		if(Math.Abs(x1-x2)<MSKON && Math.Abs(y1-y2)<MSKON) return true;
		return false;
	}//StejBodyM
	/// <summary>
	/// Heron's formula. Sides 3, 4, 5 give s=6, and 6·3·2·1=36, so the area is 6. Impossible
	/// triangles give 0.
	/// </summary>
	public double ObsTroj(double a,double b,double c)/* obsah trojuhelnika */
	{
		double s=0.5*(a+b+c);

		s=s*(s-a)*(s-b)*(s-c);
		if(s<=0.0) return 0;
		return Math.Sqrt(s);
	}//ObsTroj

	/// <summary>
	/// Intersections of circle 1 (centre x1,y1, radius a) and circle 2 (radius bbb). Point 1 is at
	/// +b from the centre line and point 2 at -b. Centres (0,0) and (6,0) with radii 5 and 5 give
	/// cos b = 0.6 and points (3,4) and (3,-4).
	/// </summary>
	public bool KruKru(double x1,double y1,double a,double x2,double y2,double bbb,
		ref double tx1,ref double ty1,ref double tx2,ref double ty2)
	{
		double c,b;
		double e;
		int i,j;

		tx1=NENI;
		if(Math.Abs(a)<SKON || Math.Abs(bbb)<SKON) return false;

		c=Hypotf(x1-x2,y1-y2);
		if(c<SKON) return false;

		if(c>a+bbb+SSKON)
		 return false;

		// If the triangle inequality fails, radius 2 is nudged by ±1e-8·j³ (up to about ±1.25e-6)
		// so that nearly tangent circles still meet. If no nudge helps, the result is false.
		for(j=0;j<6;j++)
		for(i=-1;i<2;i+=2)
		{
			e=bbb+1e-8*j*j*j*i;
			if(a+e-c <0) continue;
			if(a+c-e <0) continue;
			if(c+e-a<0) continue;
			// Cosine of the angle at centre 1 between the centre line and an intersection point.
			b=(c*c+a*a-e*e)/(2*a*c);

			if(Math.Abs(b)>1) b=MSign(1,b);
			// In a nearly flat triangle the angle is forced to 0 or π, so both returned points
			// coincide on the centre line.
			if(a+e-c <SKON || a+c-e <SKON || c+e-a<SKON)
			{
				if(Math.Abs(b)<MSKON) b=0.0;
				else{
				b=MSign(1,b);
				b=Math.Acos(b);
				}
			}
			else
			b=Math.Acos(b);

			// c is reused: from here on it holds the centre-line direction, not the distance.
			c=Pouhel(x2-x1,y2-y1);
			tx1=x1+Math.Cos(c+b)*a;
			ty1=y1+Math.Sin(c+b)*a;
			tx2=x1+Math.Cos(c-b)*a;
			ty2=y1+Math.Sin(c-b)*a;
			return true;
		}
		return false;
	}//KruKru

	/// <summary>
	/// Intersections of a circle (centre x1,y1, radius r1) with the line through (x2,y2) of slope
	/// kk. tx1 stays NENI on failure.
	/// </summary>
	public bool KruPri(double x1,double y1,double r1,double x2,double y2,double kk,ref double tx1,ref double ty1,ref double tx2,ref double ty2)
	{
		double k=kk;
		double s,u,dx,dy,kd,a,b,d2;
		double sk=0;
		int nt,tk=0;

		tx1=NENI;
		// Steep lines are solved with x and y swapped and the reciprocal slope, and the results
		// are swapped back. A vertical line's Dln slope of 1e30 becomes 1e-30 here.
		if(Math.Abs(k)>10)
		{
		 Swap(ref x1,ref y1);Swap(ref x2,ref y2);
		 k=1/kk;
		}
		// A nearly flat slope is solved as exactly 0 first. The real slope is kept in sk for the
		// retry.
		if(Math.Abs(k)<SKON/10)
		{
		 tk=1;sk=k;k=0.0;
		}
		/* zari kruznice s primkou*/
		dx=x2-x1;dy=y2-y1;
		// a is the line's y-intercept relative to the centre: Y = kX + a.
		a=dy-k*dx;
		// The radius grows by 1e-6 on each try, so lines that are tangent within about 9e-5 still
		// yield points. A discriminant below -1 gives up at once.
		for(nt=0;nt<DR;nt+=10)
		{
		 b=r1+1e-6*nt;
		 // The discriminant of (1+k²)X² + 2kaX + a² - b² = 0. For centre (0,0), r=5 and y=3 this
		 // is 4(25-9)=64, which gives X=±4 and the points (4,3) and (-4,3).
		 d2=4*(b*b-a*a+k*k*b*b);
		 if(Math.Abs(d2)<SKON) d2=0;
		 if(d2>=0)
		  {
		   d2=Math.Sqrt(d2);
		   kd=2+2*k*k;
		   s=(-2*k*a+d2)/kd;tx1=s+x1;ty1=k*s-k*dx+dy+y1;
		   u=(-2*k*a-d2)/kd;tx2=u+x1;ty2=k*u-k*dx+dy+y1;
		   if(Math.Abs(kk)>10)
		   {
			Swap(ref tx1,ref ty1);
			Swap(ref tx2,ref ty2);
		   }
		   return true;
		  }
		else
		 if(d2<-1) return false;
		}//for
		// Only reached when every try in the first loop left the discriminant between -1 and 0.
		if(tk==1)
		{
		 k=sk;
		 dx=x2-x1;dy=y2-y1;
		 a=dy-k*dx;
		 for(nt=0;nt<DR;nt+=10)
		 {
		  b=r1+1e-6*nt;
		  d2=4*(b*b-a*a+k*k*b*b);
		  if(Math.Abs(d2)<SKON) d2=0;
		  if(d2>=0)
		  {
		   d2=Math.Sqrt(d2);
		   kd=2+2*k*k;
		   s=(-2*k*a+d2)/kd;tx1=s+x1;ty1=k*s-k*dx+dy+y1;
		   u=(-2*k*a-d2)/kd;tx2=u+x1;ty2=k*u-k*dx+dy+y1;
		   if(Math.Abs(kk)>10)
		   {
			Swap(ref tx1,ref ty1);
			Swap(ref tx2,ref ty2);
		   }
		   return true;
		  }
		  else
		   if(d2<-1) return false;
		 }//for
		}//tk==1
	return false;
	}//KruPri

	/// <summary>
	/// Intersection of two lines, each given by a point and a slope. Parallel lines (slopes within
	/// SKON) and two near-vertical lines give false. A vertical line at x=2 (k1=1e30) meeting y=3
	/// (k2=0) gives about (2,3).
	/// </summary>
	public bool PriPri(double x1,double y1,double k1,double x2,double y2,double k2,ref double vx,ref double vy)
	{
		vx=NENI;
		if(Math.Abs(k1-k2)<SKON)
			return false;
		if(Math.Abs(k1) >MAX_HRA && Math.Abs(k2)>MAX_HRA)
			return false;

		// vy is taken from the flatter line so that the huge slope does not magnify rounding
		// error.
		if(Math.Abs(k1)>Math.Abs(k2))
		{
		 vx=(k2*x2+y1-k1*x1-y2)/(k2-k1);if(Math.Abs(vx)<VSKON)vx=0.0;
		 vy=k2*(vx-x2)+y2;if(Math.Abs(vy)<VSKON)vy=0.0;
		}
		else
		{
		 vx=(k1*x1+y2-k2*x2-y1)/(k1-k2);if(Math.Abs(vx)<VSKON)vx=0.0;
		 vy=k1*(vx-x1)+y1;if(Math.Abs(vy)<VSKON)vy=0.0;
		}
		return true;
	}//PriPri
	/// <summary>
	/// Same as PriPri, but results are not snapped to zero.
	/// </summary>
	public bool PriPriF(double x1,double y1,double k1,double x2,double y2,double k2,ref double vx,ref double vy)
	{
		vx=NENI;
		if(Math.Abs(k1-k2)<SKON)
			return false;

		if(Math.Abs(k1) >MAX_HRA && Math.Abs(k2)>MAX_HRA)
			return false;

		if(Math.Abs(k1)>Math.Abs(k2))
		{
		 vx=(k2*x2+y1-k1*x1-y2)/(k2-k1);
		 vy=k2*(vx-x2)+y2;
		}
		else
		{
		 vx=(k1*x1+y2-k2*x2-y1)/(k1-k2);
		 vy=k1*(vx-x1)+y1;
		}

		return true;
	}//PriPriF
	public double RadStu(double w)
	{
		return w*(180.0/M_PI);
	}//RadStu
	public double StuRad(double w)
	{
		return w*(M_PI/180.0);
	}//StuRad

	/// <summary>
	/// Angle from w2 to the reversal of w1, wrapped into [0,2π). Uhp(0, π/2) gives π-π/2 = π/2.
	/// </summary>
	public double Uhp(double w1,double w2)
	{
		w1=(w1+M_PI)%M_PI_C;
		if (w1 >= w2)
		 return w1-w2;
		return w1-w2+M_PI_C;
	}//Uhp

	/// <summary>
	/// Sweep of an arc from its start to its end, counterclockwise for kind 1 and clockwise for -1.
	/// A zero end offset means a full circle: the end is zeroed in place and 2π is returned. A
	/// centre at (-1,0) with end (-1,1) gives π/2, or 3π/2 when clockwise.
	/// </summary>
	public double Uhel(double[] w)/* Uhel jako vycet */
	{
		double u1,u2,uh;

		if(Math.Abs(w[0])<VSKON && Math.Abs(w[1])<VSKON)
		{w[0]=w[1]=0;return M_PI_C;}

		u1=Pouhel(-w[2],-w[3]);
		u2=Pouhel(w[0]-w[2],w[1]-w[3]);
		uh=u2-u1;
		if(u2<u1) uh+=M_PI_C;
		if(w[4]==-1)uh=M_PI_C-uh;
		return uh;
	}//Uhel
	/// <summary>
	/// Mirrors in place (mx flips y and my flips x, each reversing arc direction), then rotates
	/// both offset pairs by a. Pairs that are both zero are skipped. blok=0 also snaps tiny
	/// components to zero.
	/// </summary>
	public void Rot(ref double[] w,int mx,int my,double a,int blok)/*blok rozhodne ,zda se maji likvidovat min.chyby*/
	{
		if(mx!=0) { w[1]=-w[1]; w[3]=-w[3];if(Math.Abs(w[4])==1) w[4]=-w[4];}
		if(my!=0) { w[0]=-w[0]; w[2]=-w[2];if(Math.Abs(w[4])==1) w[4]=-w[4];}
		if(a!=0)
		{
		 double w0,ss,cc;
		 for(int i=0;i<4;i+=2)
		  if(w[i]!=0 || w[i+1]!=0)
		  {
			// w0 holds the old y, because w[i+1] is overwritten before w[i] is computed.
			w[i+1]=w[i]*(ss=Math.Sin(a))+(w0=w[i+1])*(cc=Math.Cos(a));
			w[i]=w[i]*cc-w0*ss;
		  }
		}//a!=0

		if(blok!=0) return;

		if(Math.Abs(w[0])<VSKON)w[0]=0.0;if(Math.Abs(w[1])<VSKON)w[1]=0.0;
		if(Math.Abs(w[2])<VSKON)w[2]=0.0;if(Math.Abs(w[3])<VSKON)w[3]=0.0;
	}//Rot
	  /// <summary>
	  /// Rotation by a given sine and cosine. The centre pair is rotated only for arcs, and nothing
	  /// rotates when s is 0 and c is 1.
	  /// </summary>
	  public void Frot(ref double[] w,int mx,int my,double s,double c,int blok)/*x=w*cos-erf*sin; y=erf*cos+w*sin;*/
	  {
		if(mx!=0) { w[1]=-w[1]; w[3]=-w[3];if(Math.Abs(w[4])==1) w[4]=-w[4];}
		if(my!=0) { w[0]=-w[0]; w[2]=-w[2];if(Math.Abs(w[4])==1) w[4]=-w[4];}
		if(s!=0 || c!=1)
		{
		  double w0;
			  w[1]=w[0]*s+(w0=w[1])*c; w[0]=w[0]*c-w0*s;
			  if(Math.Abs(w[4])==1)
			  {
				w[3]=w[2]*s+(w0=w[3])*c; w[2]=w[2]*c-w0*s;
			  }
		}//s!=0
		if(blok!=0) return;

		if(Math.Abs(w[0])<VSKON)w[0]=0.0;if(Math.Abs(w[1])<VSKON)w[1]=0.0;
		if(Math.Abs(w[2])<VSKON)w[2]=0.0;if(Math.Abs(w[3])<VSKON)w[3]=0.0;

	}//Frot
	public void Swap(ref double x,ref double y)
	{
		double z=x;
		x=y;y=z;
	 }//Swap

	/// <summary>
	/// Returns a when b &gt;= 0, otherwise -a, so the magnitude of a is not taken. Values within
	/// VSKON of zero count as 0, so MSign(-2,3) is -2 and MSign(2,-1e-12) is 2.
	/// </summary>
	public double MSign(double a,double b)
	{
		if(Math.Abs(b)<VSKON) b=0;
		if (Math.Abs(a) < VSKON) a = 0;
		if (b>=0.0) return a;
		return -a;
	}//MSign
}
