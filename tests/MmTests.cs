/*
 * Checks, with xUnit facts, the values that methods of MM return for hand-worked cases: rounding,
 * tolerant comparisons, angles, points on elements, crossings and tangents, rotations, splitting,
 * boxes and distances. Each fact builds its inputs inline, often five-number arrays such as the
 * one Horni returns. It calls MM and asserts with tolerance E for computed doubles, and with exact
 * equality for sentinels such as MM.NENI and MM.MAX_HRA. xUnit makes a new test-class object for
 * each fact, so an array one fact changes, through Rot or Uhel, never reaches another.
 */
using System;
using Xunit;

// One test a job of class MM; every expected value is worked out by hand.
public class MmTests {
	/// <summary>
	/// Absolute tolerance for the Assert.Equal overload taking expected, actual and a double
	/// tolerance.
	/// </summary>
	const double E=1e-6;
	readonly MM mm=new MM();

	// The upper half of the circle of radius 5 about its centre, from (5,0) to (-5,0) relative to the centre.
	static double[] Horni() { return new double[]{-10,0,-5,0,1}; }

	[Fact]
	public void Rounding()
	{
		// Halves round away from zero, so 2.5 gives 3 and -2.5 gives -3, where Math.Round's
		// default would give 2 and -2.
		Assert.Equal(3,mm.Iokr(2.5));
		Assert.Equal(-3,mm.Iokr(-2.5));
		Assert.Equal(3.14,mm.Okrd(3.14159,2),E);
		Assert.Equal(-3.14,mm.Okrd(-3.14159,2),E);
		// A negative digit count rounds left of the point: 123456 to -5 places is 100000.
		Assert.Equal(100000,mm.Okrd(123456,-5),E);
	}//Rounding

	[Fact]
	public void TolerantComparisons()
	{
		// The limit for zero lies between 1e-6 and 1e-4 in absolute value, and NeniNula is checked
		// as its opposite, also for a negative input.
		Assert.True(mm.JeNula(1e-6));Assert.False(mm.JeNula(1e-4));
		Assert.False(mm.NeniNula(1e-6));Assert.True(mm.NeniNula(-1e-4));
		Assert.True(mm.FsF(1,1+1e-6));Assert.False(mm.FsF(1,1+1e-4));
		// These looser comparisons put their limits between 0.0005 and 0.002 for FsFS, and between
		// 0.005 and 0.02 for FsFM.
		Assert.True(mm.FsFS(1,1.0005));Assert.False(mm.FsFS(1,1.002));
		Assert.True(mm.FsFM(1,1.005));Assert.False(mm.FsFM(1,1.02));
		// arguments go x1,x2,y1,y2
		Assert.True(mm.StejBody(0,1e-6,5,5));Assert.False(mm.StejBody(0,0,5,6));Assert.False(mm.StejBody(0,5,0,5));
		// Points 0.005 apart in x and y are the same under StejBodyM but not under StejBody.
		Assert.True(mm.StejBodyM(0,0.005,0,0.005));Assert.False(mm.StejBody(0,0.005,0,0.005));
		// Dln(1,0) must give the MM.NENI sentinel while Dln(0,0) must give 0.
		Assert.Equal(2,mm.Dln(6,3));Assert.Equal(MM.NENI,mm.Dln(1,0));Assert.Equal(0,mm.Dln(0,0));
		// The second argument's sign flips the first only when it is not near zero: -2 flips 3,
		// -1e-12 does not.
		Assert.Equal(-3,mm.MSign(3,-2));Assert.Equal(3,mm.MSign(3,-1e-12));
		Assert.Equal(1,mm.Susi(5));Assert.Equal(0,mm.Susi(0));Assert.Equal(-1,mm.Susi(-5));
	}//TolerantComparisons

	[Fact]
	public void Angles()
	{
		Assert.Equal(0,mm.Pouhel(1,0),E);
		// A y of -1e-6 counts as zero, so the angle is pi rather than just under 2*pi.
		Assert.Equal(MM.M_PI,mm.Pouhel(-1,-1e-6),E);
		Assert.Equal(3*MM.M_PI_2,mm.Pouhel(0,-1),E);
		// a quarter from (5,0) to (0,5) about the origin: counter-clockwise, then clockwise
		Assert.Equal(MM.M_PI_2,mm.Uhel(new double[]{-5,5,-5,0,1}),E);
		Assert.Equal(3*MM.M_PI_2,mm.Uhel(new double[]{-5,5,-5,0,-1}),E);
		// The end offset of 1e-11 lies within tolerance of the start, so the array is taken as a
		// whole circle, and Uhel must write exact 0 back into that entry.
		double[] kruh={1e-11,0,-5,0,1};
		Assert.Equal(MM.M_PI_C,mm.Uhel(kruh),E);
		Assert.Equal(0,kruh[0]);
		// The angle is the one facing the third side: 3,4,5 gives pi/2, the flat 1,1,2 gives pi,
		// and a zero side gives exact 0.
		Assert.Equal(MM.M_PI_2,mm.UhelTroj(3,4,5),E);
		Assert.Equal(MM.M_PI,mm.UhelTroj(1,1,2),E);
		Assert.Equal(0,mm.UhelTroj(0,4,5));
		// The results fit the second angle minus the first, brought into 0 to 2*pi: pi/2 minus pi
		// is -pi/2, expected as 3*pi/2.
		Assert.Equal(MM.M_PI_2,mm.Uhp(0,MM.M_PI_2),E);
		Assert.Equal(3*MM.M_PI_2,mm.Uhp(MM.M_PI,MM.M_PI_2),E);
		// a line along +x, then a line along +y, then arcs going on along +x
		double[] p1={1,0,0,0,0},p2={0,1,0,0,0},lp={1,1,0,1,1},pr={1,-1,0,-1,-1};
		Assert.Equal(MM.M_PI_2,mm.UhpObec(ref p1,ref p2),E);
		Assert.Equal(MM.M_PI,mm.UhpObec(ref p1,ref lp),E);
		Assert.Equal(MM.M_PI,mm.UhpObec(ref p1,ref pr),E);
		// (0,5) comes before (-4,4) on the counter-clockwise arc, after it on the clockwise one
		double[] w=Horni();
		// The results are 0 and 1 for the two orders of the same points; setting the flag to -1
		// reverses the arc, so the first order then also gives 1.
		Assert.Equal(0,mm.Porovuhl(0,0,ref w,0,5,-4,4));
		Assert.Equal(1,mm.Porovuhl(0,0,ref w,-4,4,0,5));
		w[4]=-1;
		Assert.Equal(1,mm.Porovuhl(0,0,ref w,0,5,-4,4));
	}//Angles

	[Fact]
	public void TriangleArea()
	{
		// Sides 3,4,5 give area 6; sides 1,1,5 form no triangle and give exact 0.
		Assert.Equal(6,mm.ObsTroj(3,4,5),E);
		Assert.Equal(0,mm.ObsTroj(1,1,5));
	}//TriangleArea

	[Fact]
	public void PointOnElement()
	{
		// The segment's direction counts: (5,5) lies on the one from (0,0) to (10,10) but not on
		// the one to (-10,-10).
		Assert.True(mm.BodnaPri(5,5,0,0,10,10));
		Assert.False(mm.BodnaPri(11,5,0,0,10,10));
		Assert.True(mm.BodnaPri(-5,-5,0,0,-10,-10));
		Assert.False(mm.BodnaPri(5,5,0,0,-10,-10));
		// Here the point comes last; an endpoint counts as on the segment, while 0.1 off the line
		// or beyond the end does not.
		Assert.True(mm.BodnaPriF(0,0,10,10,5,5));
		Assert.True(mm.BodnaPriF(0,0,10,10,10,10));
		Assert.False(mm.BodnaPriF(0,0,10,10,5,5.1));
		Assert.False(mm.BodnaPriF(0,0,10,10,11,11));
		double[] w=Horni();
		// From start (5,0), the upper half holds (0,5) but neither (0,-5) on the lower half nor
		// (0,4.9) inside the circle.
		Assert.True(mm.BodnaKruF(5,0,ref w,0,5));
		Assert.False(mm.BodnaKruF(5,0,ref w,0,-5));
		Assert.False(mm.BodnaKruF(5,0,ref w,0,4.9));
	}//PointOnElement

	[Fact]
	public void Lines()
	{
		double vx=0,vy=0;
		// Each line is a point and a slope: through (0,0) with slope 1 and through (0,2) with
		// slope -1 they cross at (1,1).
		Assert.True(mm.PriPri(0,0,1,0,2,-1,ref vx,ref vy));
		Assert.Equal(1,vx,E);Assert.Equal(1,vy,E);
		Assert.True(mm.PriPriF(0,0,1,0,2,-1,ref vx,ref vy));
		Assert.Equal(1,vx,E);Assert.Equal(1,vy,E);
		// Dln(1,0) as slope stands for a vertical line, here x=0 meeting y=3 at (0,3).
		Assert.True(mm.PriPri(0,0,mm.Dln(1,0),0,3,0,ref vx,ref vy));
		Assert.Equal(0,vx);Assert.Equal(3,vy,E);
		// Parallel lines return false and set the x result to MM.NENI.
		Assert.False(mm.PriPri(0,0,1,0,1,1,ref vx,ref vy));Assert.Equal(MM.NENI,vx);
		Assert.False(mm.PriPriF(0,0,1,0,1,1,ref vx,ref vy));Assert.Equal(MM.NENI,vx);
		Assert.False(mm.PriPri(0,0,MM.NENI,1,0,MM.NENI,ref vx,ref vy));

		// Segments from (0,0) by (10,10) and from (0,10) by (10,-10) cross at (5,5); the first cut
		// to (1,1) falls short of it.
		Assert.True(mm.SbPrPr(0,0,10,10,0,10,10,-10,ref vx,ref vy));
		Assert.Equal(5,vx,E);Assert.Equal(5,vy,E);
		Assert.False(mm.SbPrPr(0,0,1,1,0,10,10,-10,ref vx,ref vy));
		Assert.False(mm.SbPrPr(0,0,10,0,0,3,10,0,ref vx,ref vy));

		Assert.Equal(1,mm.UmPrPr(0,0,10,10,0,10,10,-10));
		// A segment whose end touches the other one, at (5,0), counts as meeting.
		Assert.Equal(1,mm.UmPrPr(0,0,10,0,5,0,0,5));
		Assert.Equal(0,mm.UmPrPr(0,0,1,1,0,10,10,-10));
		Assert.Equal(0,mm.UmPrPr(0,0,1,1,20,20,1,-1));
	}//Lines

	[Fact]
	public void Circles()
	{
		double x1=0,y1=0,x2=0,y2=0,x3=0,y3=0,x4=0,y4=0;
		// The chord of radius-5 circles about (0,0) and (6,0) lies at x=3, and 3²+4²=25, so the
		// points are (3,4) then (3,-4).
		Assert.True(mm.KruKru(0,0,5,6,0,5,ref x1,ref y1,ref x2,ref y2));
		Assert.Equal(3,x1,E);Assert.Equal(4,y1,E);Assert.Equal(3,x2,E);Assert.Equal(-4,y2,E);
		Assert.True(mm.KruKru(0,0,5,10,0,5,ref x1,ref y1,ref x2,ref y2));
		// Touching circles give the single contact point (5,0) in both pairs.
		Assert.Equal(5,x1,E);Assert.Equal(0,y1,E);Assert.Equal(5,x2,E);Assert.Equal(0,y2,E);
		Assert.False(mm.KruKru(0,0,5,20,0,5,ref x1,ref y1,ref x2,ref y2));Assert.Equal(MM.NENI,x1);
		Assert.False(mm.KruKru(0,0,5,0,0,3,ref x1,ref y1,ref x2,ref y2));
		Assert.False(mm.KruKru(0,0,5,1,0,1,ref x1,ref y1,ref x2,ref y2));

		// the circle of radius 5 about the origin and the line y=3, then the line x=3
		Assert.True(mm.KruPri(0,0,5,0,3,0,ref x1,ref y1,ref x2,ref y2));
		Assert.Equal(4,x1,E);Assert.Equal(3,y1,E);Assert.Equal(-4,x2,E);Assert.Equal(3,y2,E);
		Assert.True(mm.KruPri(0,0,5,3,0,mm.Dln(1,0),ref x1,ref y1,ref x2,ref y2));
		Assert.Equal(3,x1,E);Assert.Equal(4,y1,E);Assert.Equal(3,x2,E);Assert.Equal(-4,y2,E);
		Assert.False(mm.KruPri(0,0,5,0,6,0,ref x1,ref y1,ref x2,ref y2));Assert.Equal(MM.NENI,x1);

		// radii 3 and 1, 10 apart: the outer tangents touch the first circle where cos = 2/10,
		// the inner ones where cos = 4/10
		Assert.True(mm.KrTeKr(0,0,3,10,0,1,ref x1,ref y1,ref x2,ref y2,ref x3,ref y3,ref x4,ref y4));
		// Traced: outer points are (3·0.2, ±3·√(1−0.04)) and inner ones (3·0.4, ±3·√(1−0.16)).
		Assert.Equal(0.6,x1,E);Assert.Equal(3*Math.Sqrt(0.96),y1,E);
		Assert.Equal(0.6,x2,E);Assert.Equal(-3*Math.Sqrt(0.96),y2,E);
		Assert.Equal(1.2,x3,E);Assert.Equal(3*Math.Sqrt(0.84),y3,E);
		Assert.Equal(1.2,x4,E);Assert.Equal(-3*Math.Sqrt(0.84),y4,E);
		// overlapping circles have no inner tangents, nested ones none at all
		Assert.True(mm.KrTeKr(0,0,3,4,0,2,ref x1,ref y1,ref x2,ref y2,ref x3,ref y3,ref x4,ref y4));
		// MM.MAX_HRA in the third pair marks that no inner tangent exists.
		Assert.Equal(MM.MAX_HRA,x3);
		Assert.False(mm.KrTeKr(0,0,5,1,0,1,ref x1,ref y1,ref x2,ref y2,ref x3,ref y3,ref x4,ref y4));
	}//Circles

	[Fact]
	public void Arcs()
	{
		double x1=0,y1=0,x2=0,y2=0;
		// upper halves about (0,0) and (6,0) cross at (3,4); the lower half about (6,0) meets the
		// circle only at (3,-4), which is not on the upper half about (0,0)
		double[] a=Horni(),b=Horni(),dolni={10,0,5,0,1};
		Assert.True(mm.SbKrKr(0,0,ref a,6,0,ref b,ref x1,ref y1));
		Assert.Equal(3,x1,E);Assert.Equal(4,y1,E);
		Assert.False(mm.SbKrKr(0,0,ref a,6,0,ref dolni,ref x1,ref y1));
		Assert.Equal(1,mm.UmKrKr(0,0,ref a,6,0,ref b));
		Assert.Equal(0,mm.UmKrKr(0,0,ref a,6,0,ref dolni));
		// Two arcs on the same circle still count as meeting.
		Assert.Equal(1,mm.UmKrKr(0,0,ref a,0,0,ref b));

		// both arcs start at (5,0); the circles also cross at (3,4), which the second arc misses
		double[] c={3,-1,3,4,1};
		// The circles about (0,0) and (8,4), both of radius 5, cross at (5,0) and (3,4); with last
		// argument 0 the shared start is dropped and nothing is left, with 1 it comes back in the
		// second pair while the first holds MM.NENI.
		Assert.False(mm.SbKrKr2(0,0,ref a,8,4,ref c,ref x1,ref y1,ref x2,ref y2,0));
		Assert.True(mm.SbKrKr2(0,0,ref a,8,4,ref c,ref x1,ref y1,ref x2,ref y2,1));
		Assert.Equal(MM.NENI,x1);Assert.Equal(5,x2,E);Assert.Equal(0,y2,E);

		// the segment along y=3 from x=-10 meets the upper half at (4,3) and (-4,3)
		Assert.True(mm.SbKrPr(0,0,ref a,-10,3,20,0,ref x1,ref y1,0));
		// On y=3 the circle gives 4²+3²=25, so the crossings are (4,3) and (-4,3).
		Assert.Equal(4,x1,E);Assert.Equal(3,y1,E);
		Assert.True(mm.SbKrPr(0,0,ref a,-10,3,14,0,ref x1,ref y1,1));
		Assert.Equal(-4,x1,E);
		Assert.True(mm.SbKrPr(0,0,ref a,4,3,-14,0,ref x1,ref y1,2));
		Assert.Equal(-4,x1,E);
		// The line y=-3 meets only the lower half, so nothing is found.
		Assert.False(mm.SbKrPr(0,0,ref a,-10,-3,20,0,ref x1,ref y1,0));
		Assert.True(mm.UmKrPr(0,0,ref a,-10,3,20,0));
		Assert.False(mm.UmKrPr(0,0,ref a,-10,-3,20,0));

		Assert.True(mm.SbKrPr2(0,0,a,-10,3,20,0,ref x1,ref y1,ref x2,ref y2,0));
		Assert.Equal(4,x1,E);Assert.Equal(3,y1,E);Assert.Equal(-4,x2,E);Assert.Equal(3,y2,E);
		Assert.False(mm.SbKrPr2(0,0,a,-10,-3,20,0,ref x1,ref y1,ref x2,ref y2,0));
		// along y=0 the segment meets the arc at its start (5,0) and its end (-5,0)
		Assert.True(mm.SbKrPr2(0,0,a,-10,0,20,0,ref x1,ref y1,ref x2,ref y2,0));
		// With last argument 0 the crossing at the arc's start (5,0) is left out as MM.NENI; with
		// 1 it is kept.
		Assert.Equal(MM.NENI,x1);Assert.Equal(-5,x2,E);
		Assert.True(mm.SbKrPr2(0,0,a,-10,0,20,0,ref x1,ref y1,ref x2,ref y2,1));
		Assert.Equal(5,x1,E);Assert.Equal(-5,x2,E);
	}//Arcs

	[Fact]
	public void Transforms()
	{
		double[] w=Horni();
		// A quarter turn takes the offsets (-10,0) and (-5,0) to (0,-10) and (0,-5).
		mm.Rot(ref w,0,0,MM.M_PI_2,0);
		Assert.Equal(new double[]{0,-10,0,-5,1},w);
		// The flag turns from 1 to -1 while these offsets, both with x=0, keep their values.
		mm.Rot(ref w,0,1,0,0);
		Assert.Equal(new double[]{0,-10,0,-5,-1},w);
		double[] p={1,0,2,3,0};
		// With flag 0 only the first two entries turn: sine 1 and cosine 0 take (1,0) to (0,1).
		mm.Frot(ref p,0,0,1,0,0);
		Assert.Equal(new double[]{0,1,2,3,0},p);
		// a half turn given as sine 0, cosine -1
		mm.Frot(ref p,0,0,0,-1,0);
		Assert.Equal(new double[]{0,-1,2,3,0},p);
		w=Horni();
		// A first argument of 1 also flips the flag to -1 after the quarter turn.
		mm.Frot(ref w,1,0,1,0,0);
		Assert.Equal(new double[]{0,-10,0,-5,-1},w);
	}//Transforms

	[Fact]
	public void SplittingArcs()
	{
		double[] w=Horni(),w1=new double[5],w2=new double[5];
		// The split point lies (-5,5) from the start (5,0), that is at (0,5); the second part
		// starts there, so its end (-5,0) and centre (0,0) are (-5,-5) and (0,-5) from it.
		mm.RozdelKruznici(ref w,ref w1,ref w2,-5,5);
		Assert.Equal(new double[]{-5,5,-5,0,1},w1);
		Assert.Equal(new double[]{-5,-5,0,-5,1},w2);
		w1=new double[5];w2=new double[5];
		mm.RozpulKruznici(ref w,ref w1,ref w2);
		Assert.Equal(new double[]{-5,5,-5,0,1},w1);
		Assert.Equal(new double[]{-5,-5,0,-5,1},w2);
		// the clockwise lower half is halved at (0,-5)
		w[4]=-1;
		// Clockwise from (5,0) to (-5,0) is the lower half, halved at (0,-5), from where the end
		// lies at (-5,5) and the centre at (0,5).
		mm.RozpulKruznici(ref w,ref w1,ref w2);
		Assert.Equal(new double[]{-5,-5,-5,0,-1},w1);
		Assert.Equal(new double[]{-5,5,0,5,-1},w2);
	}//SplittingArcs

	[Fact]
	public void NormalisingAndBoxes()
	{
		foreach(double[] w in new double[][]{
			new double[]{10,0.3,5,0,1},new double[]{-10,0.3,-5,0,1},
			new double[]{-7,-1.1,-3,-4,1},new double[]{0.2,-10.1,0,-5,-1}})
		{
			double[] v=w;
			Assert.True(mm.Nulesi(ref v));
			// After the call both ends lie at the same distance from the centre: centre minus
			// start against end minus centre.
			Assert.Equal(mm.Hypotf(v[2],v[3]),mm.Hypotf(v[0]-v[2],v[1]-v[3]),E);
		}
		double[] l={1e-11,0,0,0,0},k={0,0,-5,0,1},b={1e-11,2,3,4,2};
		Assert.False(mm.Nulesi(ref l));
		Assert.False(mm.Nulesi(ref k));
		Assert.True(mm.Nulesi(ref b));
		Assert.Equal(new double[]{1e-11,2,3,4,2},b);

		double xs=0,ys=0,xh=0,yh=0;
		double[] h=Horni();
		// The box is returned through the four ref outputs.
		mm.Mez(ref h,ref xs,ref ys,ref xh,ref yh);
		Assert.Equal(new double[]{0,0,0,5},new[]{xs,ys,xh,yh});
		double[] kruh={0,0,-5,0,1};
		mm.Mez(ref kruh,ref xs,ref ys,ref xh,ref yh);
		// The whole circle starting at (5,0) about (0,0) spans (-10,-5) to (0,5) relative to its
		// start.
		Assert.Equal(new double[]{-10,-5,0,5},new[]{xs,ys,xh,yh});
		h[4]=-1;
		mm.Mez(ref h,ref xs,ref ys,ref xh,ref yh);
		Assert.Equal(new double[]{0,-5,0,0},new[]{xs,ys,xh,yh});

		h[4]=1;
		// Absolute boxes: the upper half from (5,0) spans (-5,0) to (5,5), and the segment from
		// (1,2) by (3,-4) spans (1,-2) to (4,2).
		Assert.True(mm.KontejPrvku(h,5,0,ref xs,ref ys,ref xh,ref yh));
		Assert.Equal(new double[]{-5,0,5,5},new[]{xs,ys,xh,yh});
		Assert.True(mm.KontejPrvku(new double[]{3,-4,0,0,0},1,2,ref xs,ref ys,ref xh,ref yh));
		Assert.Equal(new double[]{1,-2,4,2},new[]{xs,ys,xh,yh});
		Assert.False(mm.KontejPrvku(new double[]{0,0,0,0,2},1,2,ref xs,ref ys,ref xh,ref yh));
		// A flag of 2 returns false and leaves the outputs as they were.
		Assert.Equal(new double[]{1,-2,4,2},new[]{xs,ys,xh,yh});
	}//NormalisingAndBoxes

	[Fact]
	public void Distances()
	{
		double xx=0,yy=0;
		double[] l={10,0,0,0,0},a=Horni(),p={0,0,0,0,2};
		// The nearest point of the segment (0,0)–(10,0) to (5,3) is (5,0), 3 away; for (13,4) it
		// is the end (10,0), 5 away; a limit of 2 below 3 gives MM.NENI.
		Assert.Equal(3,mm.VzdaPrvB(0,0,ref l,5,3,100,ref xx,ref yy),E);
		Assert.Equal(5,xx,E);Assert.Equal(0,yy,E);
		Assert.Equal(5,mm.VzdaPrvB(0,0,ref l,13,4,100,ref xx,ref yy),E);
		Assert.Equal(10,xx,E);
		Assert.Equal(MM.NENI,mm.VzdaPrvB(0,0,ref l,5,3,2,ref xx,ref yy));
		// Traced: from (0,8) the arc is nearest at (0,5), 3 away; from (3,-8) at its start (5,0),
		// √(4+64)=√68 away.
		Assert.Equal(3,mm.VzdaPrvB(5,0,ref a,0,8,100,ref xx,ref yy),E);
		Assert.Equal(0,xx,E);Assert.Equal(5,yy,E);
		Assert.Equal(Math.Sqrt(68),mm.VzdaPrvB(5,0,ref a,3,-8,100,ref xx,ref yy),E);
		Assert.Equal(5,xx,E);Assert.Equal(0,yy,E);
		Assert.Equal(MM.NENI,mm.VzdaPrvB(5,0,ref a,0,8,2,ref xx,ref yy));
		Assert.Equal(5,mm.VzdaPrvB(1,1,ref p,4,5,100,ref xx,ref yy),E);
		Assert.Equal(MM.NENI,mm.VzdaPrvB(1,1,ref p,4,5,4,ref xx,ref yy));

		// Slope 0 through the origin is the x axis, and the distance is signed: 4 above, -4 below.
		Assert.Equal(4,mm.VzPriBod(0,0,0,3,4),E);
		Assert.Equal(-4,mm.VzPriBod(0,0,0,3,-4),E);

		// the segment from (6,2) to (9.7,2) misses the upper half about the origin
		double[] s={3.7,0,0,0,0},d={20,0,0,0,0};
		// The point of the segment nearest the arc is (6,2), √40 from the centre, so the gap is
		// √40−5 in either argument order.
		Assert.Equal(Math.Sqrt(40)-5,mm.VzdPrxPr(6,2,ref s,5,0,ref a,0),E);
		Assert.Equal(Math.Sqrt(40)-5,mm.VzdPrxPr(5,0,ref a,6,2,ref s,0),E);
		// The segment along y=4 crosses the arc at (3,4) and (-3,4), giving exact 0.
		Assert.Equal(0,mm.VzdPrxPr(-10,4,ref d,5,0,ref a,0));
		double[] q1={10,10,0,0,0},q2={10,-10,0,0,0},q3={10,0,0,0,0};
		Assert.Equal(-100,mm.VzdPrxPr(0,0,ref q1,0,10,ref q2,0));
		// Parallel segments 3 apart give 3.
		Assert.Equal(3,mm.VzdPrxPr(0,0,ref l,0,3,ref q3,0),E);
	}//Distances
}
