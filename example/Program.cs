using System;
using System.Globalization;

// Crossing points of two circles, each given by its centre and radius: x1 y1 r1 x2 y2 r2.
class Program {
	static int Main(string[] args)
	{
		CultureInfo inv=CultureInfo.InvariantCulture;
		double[] v=new double[6];

		bool ok=args.Length==6;
		for(int i=0;ok && i<6;i++) ok=double.TryParse(args[i],NumberStyles.Float,inv,out v[i]);
		if(!ok)
		{
			Console.WriteLine("usage: dotnet run --project example -- x1 y1 r1 x2 y2 r2");
			return 1;
		}

		MM mm=new MM();
		double tx1=0,ty1=0,tx2=0,ty2=0;
		if(!mm.KruKru(v[0],v[1],v[2],v[3],v[4],v[5],ref tx1,ref ty1,ref tx2,ref ty2))
		{
			Console.WriteLine("The circles do not cross.");
			return 0;
		}
		Console.WriteLine(string.Format(inv,"({0},{1})",mm.Okrd(tx1,6),mm.Okrd(ty1,6)));
		Console.WriteLine(string.Format(inv,"({0},{1})",mm.Okrd(tx2,6),mm.Okrd(ty2,6)));
		return 0;
	}//Main
}
