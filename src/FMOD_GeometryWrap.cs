/*
 * Exposes FMOD.Geometry to Lua scripts through the ToLua binding. Register opens a class table
 * whose base is FMOD.HandleBase, binds each Lua name to a static callback, then closes the table.
 * Each callback reads its arguments from the Lua stack by position, with the geometry object at
 * index 1, and calls the matching Geometry method. It pushes the FMOD.RESULT first, then any out
 * or ref values in parameter order, and returns how many values it pushed. Managed exceptions are
 * caught and turned into Lua errors by toluaL_exception, and no state is kept between calls.
 */
using System;
using LuaInterface;

public class FMOD_GeometryWrap
{
	/// <summary>
	/// Every RegFunction call has to sit between BeginClass and EndClass so the names land in the
	/// FMOD.Geometry class table. Passing HandleBase as the base type links this table to the one
	/// that FMOD_HandleBaseWrap registers, so isValid, getRaw and the other base members belong to
	/// the same hierarchy.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FMOD.Geometry), typeof(FMOD.HandleBase), null);
		L.RegFunction("release", new LuaCSFunction(FMOD_GeometryWrap.release));
		L.RegFunction("addPolygon", new LuaCSFunction(FMOD_GeometryWrap.addPolygon));
		L.RegFunction("getNumPolygons", new LuaCSFunction(FMOD_GeometryWrap.getNumPolygons));
		L.RegFunction("getMaxPolygons", new LuaCSFunction(FMOD_GeometryWrap.getMaxPolygons));
		L.RegFunction("getPolygonNumVertices", new LuaCSFunction(FMOD_GeometryWrap.getPolygonNumVertices));
		L.RegFunction("setPolygonVertex", new LuaCSFunction(FMOD_GeometryWrap.setPolygonVertex));
		L.RegFunction("getPolygonVertex", new LuaCSFunction(FMOD_GeometryWrap.getPolygonVertex));
		L.RegFunction("setPolygonAttributes", new LuaCSFunction(FMOD_GeometryWrap.setPolygonAttributes));
		L.RegFunction("getPolygonAttributes", new LuaCSFunction(FMOD_GeometryWrap.getPolygonAttributes));
		L.RegFunction("setActive", new LuaCSFunction(FMOD_GeometryWrap.setActive));
		L.RegFunction("getActive", new LuaCSFunction(FMOD_GeometryWrap.getActive));
		L.RegFunction("setRotation", new LuaCSFunction(FMOD_GeometryWrap.setRotation));
		L.RegFunction("getRotation", new LuaCSFunction(FMOD_GeometryWrap.getRotation));
		L.RegFunction("setPosition", new LuaCSFunction(FMOD_GeometryWrap.setPosition));
		L.RegFunction("getPosition", new LuaCSFunction(FMOD_GeometryWrap.getPosition));
		L.RegFunction("setScale", new LuaCSFunction(FMOD_GeometryWrap.setScale));
		L.RegFunction("getScale", new LuaCSFunction(FMOD_GeometryWrap.getScale));
		L.RegFunction("save", new LuaCSFunction(FMOD_GeometryWrap.save));
		L.RegFunction("setUserData", new LuaCSFunction(FMOD_GeometryWrap.setUserData));
		L.RegFunction("getUserData", new LuaCSFunction(FMOD_GeometryWrap.getUserData));
		// New is the constructor name seen from Lua, while __eq and __tostring are Lua metamethods
		// used by the == operator and by tostring().
		L.RegFunction("New", new LuaCSFunction(FMOD_GeometryWrap._CreateFMOD_Geometry));
		L.RegFunction("__eq", new LuaCSFunction(FMOD_GeometryWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(FMOD_GeometryWrap.Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native Lua code, which
	/// ahead-of-time compiled runtimes require for static methods passed as native function
	/// pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateFMOD_Geometry(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The method accepts exactly one argument; any other count raises a Lua error through
			// luaL_throw instead of building an object.
			if (num == 1)
			{
				// lua_touserdata yields the block address of a full userdata or the pointer of a
				// light userdata, and IntPtr.Zero for any other Lua type, which is passed to the
				// constructor as is.
				IntPtr geometryhandle = LuaDLL.lua_touserdata(L, 1);
				FMOD.Geometry obj = new FMOD.Geometry(geometryhandle);
				// PushObject wraps the managed object as userdata so that later calls can get it
				// back with CheckObject at index 1.
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FMOD.Geometry.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int release(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if index 1 is not an FMOD.Geometry. Only the RESULT
			// goes back to Lua, so the method returns 1.
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.RESULT rESULT = geometry.release();
			ToLua.Push(L, rESULT);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addPolygon(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 7);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			// Lua numbers arrive as double and are narrowed to float, so precision beyond float
			// range is lost before FMOD sees it.
			float directocclusion = (float)LuaDLL.luaL_checknumber(L, 2);
			float reverbocclusion = (float)LuaDLL.luaL_checknumber(L, 3);
			bool doublesided = LuaDLL.luaL_checkboolean(L, 4);
			// The cast truncates toward zero: a Lua value of 3.9 becomes 3 and -1.5 becomes -1.
			int numvertices = (int)LuaDLL.luaL_checknumber(L, 5);
			// The Lua array at index 6 is converted into a VECTOR array. numvertices comes from
			// argument 5, not from the array length, so the two reach addPolygon independently.
			FMOD.VECTOR[] vertices = ToLua.CheckObjectArray<FMOD.VECTOR>(L, 6);
			int num;
			FMOD.RESULT rESULT = geometry.addPolygon(directocclusion, reverbocclusion, doublesided, numvertices, vertices, out num);
			ToLua.Push(L, rESULT);
			// The out integer is pushed after the RESULT, so Lua reads both, as in local res, n =
			// g:addPolygon(...).
			LuaDLL.lua_pushinteger(L, num);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getNumPolygons(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int num;
			FMOD.RESULT rESULT = geometry.getNumPolygons(out num);
			ToLua.Push(L, rESULT);
			LuaDLL.lua_pushinteger(L, num);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getMaxPolygons(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int num;
			int num2;
			// Both out integers are pushed after the RESULT in the order they are declared, which
			// gives Lua three return values.
			FMOD.RESULT rESULT = geometry.getMaxPolygons(out num, out num2);
			ToLua.Push(L, rESULT);
			LuaDLL.lua_pushinteger(L, num);
			LuaDLL.lua_pushinteger(L, num2);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPolygonNumVertices(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			// The polygon index is truncated from a Lua number, so 2.7 selects polygon 2.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int num;
			FMOD.RESULT rESULT = geometry.getPolygonNumVertices(index, out num);
			ToLua.Push(L, rESULT);
			LuaDLL.lua_pushinteger(L, num);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setPolygonVertex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int vertexindex = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.VECTOR vertex = (FMOD.VECTOR)ToLua.CheckObject(L, 4, typeof(FMOD.VECTOR));
			// vertex is passed by ref, so the value it holds after the call is pushed back as the
			// second result; Lua receives the RESULT and that vertex.
			FMOD.RESULT rESULT = geometry.setPolygonVertex(index, vertexindex, ref vertex);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, vertex);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPolygonVertex(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			int vertexindex = (int)LuaDLL.luaL_checknumber(L, 3);
			FMOD.VECTOR vertex;
			// The out vertex is pushed as a value with PushValue, so Lua gets its own copy and not
			// a reference into FMOD's data.
			FMOD.RESULT rESULT = geometry.getPolygonVertex(index, vertexindex, out vertex);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, vertex);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setPolygonAttributes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			float directocclusion = (float)LuaDLL.luaL_checknumber(L, 3);
			float reverbocclusion = (float)LuaDLL.luaL_checknumber(L, 4);
			bool doublesided = LuaDLL.luaL_checkboolean(L, 5);
			// Only the RESULT is returned. Index, occlusion values and the double-sided flag are
			// read from stack positions 2 to 5.
			FMOD.RESULT rESULT = geometry.setPolygonAttributes(index, directocclusion, reverbocclusion, doublesided);
			ToLua.Push(L, rESULT);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPolygonAttributes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			float num;
			float num2;
			bool flag;
			FMOD.RESULT rESULT = geometry.getPolygonAttributes(index, out num, out num2, out flag);
			ToLua.Push(L, rESULT);
			// The float outputs are widened to double for lua_pushnumber. Lua receives RESULT,
			// direct occlusion, reverb occlusion and the double-sided flag, four values in that
			// order.
			LuaDLL.lua_pushnumber(L, (double)num);
			LuaDLL.lua_pushnumber(L, (double)num2);
			LuaDLL.lua_pushboolean(L, flag);
			result = 4;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			// luaL_checkboolean takes the boolean at index 2 and passes it to setActive; only the
			// RESULT comes back.
			bool active = LuaDLL.luaL_checkboolean(L, 2);
			FMOD.RESULT rESULT = geometry.setActive(active);
			ToLua.Push(L, rESULT);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			bool value;
			FMOD.RESULT rESULT = geometry.getActive(out value);
			ToLua.Push(L, rESULT);
			// The active flag is pushed as a Lua boolean after the RESULT.
			LuaDLL.lua_pushboolean(L, value);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR forward = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			FMOD.VECTOR up = (FMOD.VECTOR)ToLua.CheckObject(L, 3, typeof(FMOD.VECTOR));
			// forward and up are both passed by ref and pushed back in that same order after the
			// RESULT, which makes three results.
			FMOD.RESULT rESULT = geometry.setRotation(ref forward, ref up);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, forward);
			ToLua.PushValue(L, up);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getRotation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR forward;
			FMOD.VECTOR up;
			// Both out vectors are pushed as values after the RESULT: first forward, then up.
			FMOD.RESULT rESULT = geometry.getRotation(out forward, out up);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, forward);
			ToLua.PushValue(L, up);
			result = 3;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR position = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			// position is passed by ref, and its value after the call is returned as the second
			// result.
			FMOD.RESULT rESULT = geometry.setPosition(ref position);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, position);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPosition(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR position;
			// The out position is pushed as a value after the RESULT.
			FMOD.RESULT rESULT = geometry.getPosition(out position);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, position);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR scale = (FMOD.VECTOR)ToLua.CheckObject(L, 2, typeof(FMOD.VECTOR));
			// Like setPosition, the by-ref scale is pushed back after the RESULT.
			FMOD.RESULT rESULT = geometry.setScale(ref scale);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, scale);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getScale(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			FMOD.VECTOR scale;
			// The out scale vector follows the RESULT on the stack.
			FMOD.RESULT rESULT = geometry.getScale(out scale);
			ToLua.Push(L, rESULT);
			ToLua.PushValue(L, scale);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int save(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			// data is the raw address from lua_touserdata, or IntPtr.Zero when argument 2 is not
			// userdata. The out integer that save writes is pushed after the RESULT.
			IntPtr data = LuaDLL.lua_touserdata(L, 2);
			int num;
			FMOD.RESULT rESULT = geometry.save(data, out num);
			ToLua.Push(L, rESULT);
			LuaDLL.lua_pushinteger(L, num);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setUserData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			// The pointer is read the same way as in save; a non-userdata argument gives
			// IntPtr.Zero.
			IntPtr userdata = LuaDLL.lua_touserdata(L, 2);
			FMOD.RESULT rESULT = geometry.setUserData(userdata);
			ToLua.Push(L, rESULT);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getUserData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FMOD.Geometry geometry = (FMOD.Geometry)ToLua.CheckObject(L, 1, typeof(FMOD.Geometry));
			IntPtr value;
			FMOD.RESULT rESULT = geometry.getUserData(out value);
			ToLua.Push(L, rESULT);
			// The stored pointer is pushed as light userdata, a bare pointer value with no
			// metatable attached.
			LuaDLL.lua_pushlightuserdata(L, value);
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A non-handle argument makes the cast throw, and the
			// catch turns that into a Lua error, while nil becomes null. Both sides are typed as
			// HandleBase, so whatever == HandleBase defines decides the result.
			FMOD.HandleBase left = (FMOD.HandleBase)ToLua.ToObject(L, 1);
			FMOD.HandleBase right = (FMOD.HandleBase)ToLua.ToObject(L, 2);
			bool value = left == right;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// This method has no try block. A null object, including one from nil, pushes nil instead
		// of raising an error, and one value is returned either way.
		object obj = ToLua.ToObject(L, 1);
		int result;
		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
			result = 1;
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			result = 1;
		}
		return result;
	}
}
