// Stand-in for the native code behind PriroNor's decompiled Module1 (stubs/NativePriroNor): the native
// types that Module1*.cs names and ZenvoTia's stand-in (stubs/ZenvoTiaEngine) does not declare, as
// unmanaged structs with the fields the code touches. Internal, so that an assembly referencing both
// PriroNor and ZenvoTia sees one copy of each. Generated from the build's error list.

internal unsafe partial struct PG
{
	internal unsafe partial struct LoggerClass
	{
		internal unsafe partial struct LogContextStruct { }
	}
}
internal unsafe partial struct f
{
	internal unsafe partial struct Progress
	{
		internal unsafe partial struct State { }
	}
}
internal unsafe partial struct hk { }
internal unsafe partial struct hu { }
internal unsafe partial struct hw { }
internal unsafe partial struct jt
{
	internal unsafe partial struct Iterator { }
}
internal unsafe partial struct ll { }
internal unsafe partial struct lo { }
internal unsafe partial struct lp { }
internal unsafe partial struct lq { }
internal unsafe partial struct lv { }
internal unsafe partial struct mn { }
internal unsafe partial struct nt { }
internal unsafe partial struct sm { }
namespace std
{
	internal unsafe partial struct aad { }
	internal unsafe partial struct aai { }
	internal unsafe partial struct aao { }
	internal unsafe partial struct aaz { }
	internal unsafe partial struct abn { }
	internal unsafe partial struct abp { }
	internal unsafe partial struct abt { }
	internal unsafe partial struct abv { }
	internal unsafe partial struct abx { }
	internal unsafe partial struct acc { }
	internal unsafe partial struct aci { }
	internal unsafe partial struct bf { }
	internal unsafe partial struct dc { }
	internal unsafe partial struct dh { }
	internal unsafe partial struct dm { }
	internal unsafe partial struct dt { }
	internal unsafe partial struct ew { }
	internal unsafe partial struct fr { }
	internal unsafe partial struct gb { }
	internal unsafe partial struct gs { }
	internal unsafe partial struct gt { }
	internal unsafe partial struct hj { }
	internal unsafe partial struct ix { }
	internal unsafe partial struct jb { }
	internal unsafe partial struct ju { }
	internal unsafe partial struct kd { }
	internal unsafe partial struct lm { }
	internal unsafe partial struct ln { }
	internal unsafe partial struct me { }
	internal unsafe partial struct mg { }
	internal unsafe partial struct mo { }
	internal unsafe partial struct np { }
	internal unsafe partial struct nr { }
	internal unsafe partial struct nv { }
	internal unsafe partial struct nz { }
	internal unsafe partial struct oc { }
	internal unsafe partial struct oe { }
	internal unsafe partial struct og { }
	internal unsafe partial struct oi { }
	internal unsafe partial struct ok { }
	internal unsafe partial struct oq { }
	internal unsafe partial struct ou { }
	internal unsafe partial struct ow { }
	internal unsafe partial struct oy { }
	internal unsafe partial struct pa { }
	internal unsafe partial struct pc { }
	internal unsafe partial struct pf { }
	internal unsafe partial struct ph { }
	internal unsafe partial struct pk { }
	internal unsafe partial struct pn { }
	internal unsafe partial struct po { }
	internal unsafe partial struct pp { }
	internal unsafe partial struct pq { }
	internal unsafe partial struct pt { }
	internal unsafe partial struct qa { }
	internal unsafe partial struct ro { }
	internal unsafe partial struct rt { }
	internal unsafe partial struct ru { }
	internal unsafe partial struct rv { }
	internal unsafe partial struct sa { }
	internal unsafe partial struct sb { }
	internal unsafe partial struct sh { }
	internal unsafe partial struct sl { }
	internal unsafe partial struct so { }
	internal unsafe partial struct sp { }
	internal unsafe partial struct sq { }
	internal unsafe partial struct sw
	{
		internal unsafe partial struct _Node { }
	}
	internal unsafe partial struct uc { }
	internal unsafe partial struct ud { }
	internal unsafe partial struct ui { }
	internal unsafe partial struct uj { }
	internal unsafe partial struct ul { }
	internal unsafe partial struct ur { }
	internal unsafe partial struct vo { }
	internal unsafe partial struct vp
	{
		internal unsafe partial struct _Node { }
	}
	internal unsafe partial struct vu { }
	internal unsafe partial struct vx { }
	internal unsafe partial struct yn { }
	internal unsafe partial struct zu { }
}
namespace stdext
{
	internal unsafe partial struct hv { }
}
internal unsafe partial struct tv { }
internal unsafe partial struct yb { }
internal unsafe partial struct yc { }
