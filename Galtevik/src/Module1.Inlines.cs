internal partial class Module1
{
	internal static unsafe bool bak(IteratorHandle* self, IteratorHandle* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		// Byte 4 is the slot where the iterator constructors in this file store the node pointer,
		// so equal values mean the same node. The value is read as a 32-bit int.
		return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Makes the same aph and apg checks as bak, with the opposite result: true only when both
	/// iterators hold the same node.
	/// </summary>
	internal static unsafe bool bal(IteratorHandle* self, IteratorHandle* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Returns the pointer stored at _It. The tag argument is never read; it only selects this
	/// overload.
	/// </summary>
	internal static unsafe WtvMovie* azw(WtvMovie** _It, std._Unchanged_checked_iterator_base_type_tag category)
	{
		return *_It;
	}

	/// <summary>
	/// Copies 192-byte records from [_First, _Last) to _Dest, front to back, and returns the
	/// address just past the last record written.
	/// </summary>
	internal static unsafe WtvMovie* bam(WtvMovie* _First, WtvMovie* _Last, WtvMovie* _Dest, std.forward_iterator_tag category, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag checkedCategory)
	{
		// Because the test is !=, _Last minus _First must be an exact multiple of 192 bytes. Equal
		// pointers copy nothing and return _Dest unchanged.
		while (_First != _Last)
		{
			// Each record is copied field by field: the leading part through baf, the byte at 128
			// directly, and the two blocks at 132 and 160 through buk.
			baf((ILDVDAuthorMovie*)_Dest, (ILDVDAuthorMovie*)_First);
			*((byte*)_Dest + 128) = *((byte*)_First + 128);
			// The blocks at 132 and 160 are 28 bytes apart, the stride baw uses for NativeBlock.
			// Since 160 + 28 = 188, the last 4 bytes of each 192-byte record are not touched by
			// this loop.
			buk((NativeBlock*)((byte*)_Dest + 132), (NativeBlock*)((byte*)_First + 132));
			buk((NativeBlock*)((byte*)_Dest + 160), (NativeBlock*)((byte*)_First + 160));
			// The stride is fixed at 192 bytes through byte arithmetic rather than taken from the
			// WtvMovie type. With 3 records, the returned pointer is _Dest plus 576 bytes.
			_Dest = (WtvMovie*)((byte*)_Dest + 192);
			_First = (WtvMovie*)((byte*)_First + 192);
		}
		return _Dest;
	}

	/// <summary>
	/// Does the same field-by-field copy as bam, but walks from the back. _Dest marks the end of
	/// the destination range, and the result is the start of what was written.
	/// </summary>
	internal static unsafe WtvMovie* bas(WtvMovie* _First, WtvMovie* _Last, WtvMovie* _Dest, std.forward_iterator_tag category, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag checkedCategory)
	{
		while (_Last != _First)
		{
			// Both pointers step back before copying, so each always names the last record not yet
			// copied. With one record, _Last reaches _First after one pass and _Dest moves back
			// 192 bytes.
			_Last = (WtvMovie*)((byte*)_Last - 192);
			_Dest = (WtvMovie*)((byte*)_Dest - 192);
			baf((ILDVDAuthorMovie*)_Dest, (ILDVDAuthorMovie*)_Last);
			*((byte*)_Dest + 128) = *((byte*)_Last + 128);
			buk((NativeBlock*)((byte*)_Dest + 132), (NativeBlock*)((byte*)_Last + 132));
			buk((NativeBlock*)((byte*)_Dest + 160), (NativeBlock*)((byte*)_Last + 160));
		}
		// Returns the lowest destination address written, or the original _Dest when the range is
		// empty.
		return _Dest;
	}

	/// <summary>
	/// Forward copy of 28-byte NativeBlock elements through buk, with the same != rule and return
	/// value as bam. Two elements advance _Dest by 56 bytes.
	/// </summary>
	internal static unsafe NativeBlock* baw(NativeBlock* _First, NativeBlock* _Last, NativeBlock* _Dest, std.forward_iterator_tag category, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag checkedCategory)
	{
		while (_First != _Last)
		{
			buk(_Dest, _First);
			_Dest = (NativeBlock*)((byte*)_Dest + 28);
			_First = (NativeBlock*)((byte*)_First + 28);
		}
		return _Dest;
	}

	/// <summary>
	/// Treats self as a NativeBlock and returns whatever buk returns for it and value.
	/// </summary>
	internal static unsafe NativeBlock* bay(ILIniFileValueUntyped* self, NativeBlock* value)
	{
		return buk((NativeBlock*)self, value);
	}

	/// <summary>
	/// value is a fallback. When buo reports 0 for self, value is returned unchanged; otherwise the
	/// int that wtoi produces from self is returned and value is ignored.
	/// </summary>
	internal static unsafe int baz(ILIniFileValueUntyped* self, int value)
	{
		if (buo((NativeBlock*)self) == 0u) { return value; }
		return wtoi((NativeBlock*)self);
	}

	/// <summary>
	/// Passes self to bbl as a SettingsMap. bbc does the same for a std.jw pointer.
	/// </summary>
	internal static unsafe void bbb(ILIniFileValue* self)
	{
		bbl((SettingsMap*)self);
	}

	internal static unsafe void bbc(std.jw* self)
	{
		bbl((SettingsMap*)self);
	}

	/// <summary>
	/// Hands bbm the part of self that starts 4 bytes in, with entry as the key, and returns bbm's
	/// result as is.
	/// </summary>
	internal static unsafe ILIniFileValue* bbd(ILIniFile* self, NativeBlock* entry)
	{
		return bbm((std.jx*)((byte*)self + 4), entry);
	}

	/// <summary>
	/// Calls bui on self and returns self so calls can chain. The two-argument overload further
	/// down also passes other along.
	/// </summary>
	internal static unsafe ILIniFileValueUntyped* bbn(ILIniFileValueUntyped* self)
	{
		bui((NativeBlock*)self);
		return self;
	}

	internal static unsafe void bbo(ILIniFileValueUntyped* self)
	{
		buj((NativeBlock*)self);
	}

	/// <summary>
	/// Nodes keep three 4-byte link slots at bytes 0, 4 and 8 (see bct, bcu and bcv), so the stored
	/// value begins at byte 12.
	/// </summary>
	internal static unsafe NativeBlock* bbv(std.kc._Node* _Pnode)
	{
		return (NativeBlock*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// Builds an iterator on the node pointer that the map keeps at byte 24. This is the same node
	/// that bck and bdx refuse to dereference.
	/// </summary>
	internal static unsafe SettingsMap.iterator* bby(SettingsMap* self, SettingsMap.iterator* result)
	{
		std.kc._Node* node = *(std.kc._Node**)((byte*)self + 24);
		// The order is fixed: apd runs on the result first, then the node is stored at byte 4, and
		// only then does ape tie the iterator to self.
		apd((std._Iterator_base_aux*)result);
		*(std.kc._Node**)((byte*)result + 4) = node;
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Builds an iterator on the node that bdc returns for _Keyval.
	/// </summary>
	internal static unsafe SettingsMap.iterator* bcb(SettingsMap* self, SettingsMap.iterator* result, NativeBlock* _Keyval)
	{
		std.kc._Node* node = bdc(self, _Keyval);
		apd((std._Iterator_base_aux*)result);
		*(std.kc._Node**)((byte*)result + 4) = node;
		// A null self sends control to the invalid-parameter handler before ape would tie the
		// iterator to it.
		if (self == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Returns self unchanged. The overload that also takes other ignores other.
	/// </summary>
	internal static unsafe Comparer* bcf(Comparer* self)
	{
		return self;
	}

	internal static unsafe NativeBlock* bcg(std.km._Node* _Pnode)
	{
		return (NativeBlock*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// Same construction as bby for the other node type: the node pointer at byte 24 of self.
	/// </summary>
	internal static unsafe ValueMap.iterator* bch(ValueMap* self, ValueMap.iterator* result)
	{
		std.km._Node* node = *(std.km._Node**)((byte*)self + 24);
		apd((std._Iterator_base_aux*)result);
		*(std.km._Node**)((byte*)result + 4) = node;
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Same lookup-and-construct steps as bcb, with bds in place of bdc.
	/// </summary>
	internal static unsafe ValueMap.iterator* bcj(ValueMap* self, ValueMap.iterator* result, NativeBlock* _Keyval)
	{
		std.km._Node* node = bds(self, _Keyval);
		apd((std._Iterator_base_aux*)result);
		*(std.km._Node**)((byte*)result + 4) = node;
		if (self == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Returns the value inside the current node, at byte 12.
	/// </summary>
	internal static unsafe NodeValue* bck(SettingsMap.iterator* self)
	{
		// Two checks guard the read: aph must accept the iterator, and its node must differ from
		// the node at byte 24 of the container that apf returns. Either failure runs the
		// invalid-parameter handler.
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (NodeValue*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe bool bcl(SettingsMap.const_iterator* self, SettingsMap.const_iterator* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Returns the raw node pointer without any of the checks the dereference helpers make. bcq
	/// does the same for the other node type.
	/// </summary>
	internal static unsafe std.kc._Node* bcm(SettingsMap.const_iterator* self)
	{
		return *(std.kc._Node**)((byte*)self + 4);
	}

	/// <summary>
	/// Same guarded read as bck, yielding a ValueEntry at byte 12 of the node.
	/// </summary>
	internal static unsafe ValueEntry* bco(ValueMap.iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (ValueEntry*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe bool bcp(ValueMap.const_iterator* self, ValueMap.const_iterator* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	internal static unsafe std.km._Node* bcq(ValueMap.const_iterator* self)
	{
		return *(std.km._Node**)((byte*)self + 4);
	}

	internal static unsafe ILIniFileValueUntyped* bbn(ILIniFileValueUntyped* self, ILIniFileValueUntyped* other)
	{
		bui((NativeBlock*)self, (NativeBlock*)other);
		return self;
	}

	/// <summary>
	/// Hands both pointers to bbw as SettingsMap and returns self, not bbw's result. bbj does the
	/// same.
	/// </summary>
	internal static unsafe ILIniFileValue* bba(ILIniFileValue* self, ILIniFileValue* other)
	{
		bbw((SettingsMap*)self, (SettingsMap*)other);
		return self;
	}

	internal static unsafe std.jw* bbj(std.jw* self, std.jw* other)
	{
		bbw((SettingsMap*)self, (SettingsMap*)other);
		return self;
	}

	/// <summary>
	/// One-byte field at byte 69 of the node. bek reads the byte before it, at 68, so bytes 12 to
	/// 67 are left for the value.
	/// </summary>
	internal static unsafe sbyte* bcs(std.kc._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 69);
	}

	internal static unsafe std.kc._Node** bct(std.kc._Node* _Pnode)
	{
		return (std.kc._Node**)_Pnode;
	}

	internal static unsafe std.kc._Node** bcu(std.kc._Node* _Pnode)
	{
		return (std.kc._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe std.kc._Node** bcv(std.kc._Node* _Pnode)
	{
		return (std.kc._Node**)((byte*)_Pnode + 8);
	}

	internal static unsafe NodeValue* bcw(std.kc._Node* _Pnode)
	{
		return (NodeValue*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// Element count stored at byte 28, just after the node pointer at 24. The int is read as uint,
	/// so a stored -1 would come back as 4294967295.
	/// </summary>
	internal static unsafe uint bcy(SettingsMap* self)
	{
		return (uint)*(int*)((byte*)self + 28);
	}

	/// <summary>
	/// Reads the node pointer at byte 24 and returns it as the address of that node's link slot at
	/// byte 0. bdg and bdh return the slots at 8 and 4.
	/// </summary>
	internal static unsafe std.kc._Node** bdd(SettingsMap* self)
	{
		return (std.kc._Node**)*(byte**)((byte*)self + 24);
	}

	internal static unsafe std.kc._Node** bdg(SettingsMap* self)
	{
		return (std.kc._Node**)(*(byte**)((byte*)self + 24) + 8);
	}

	internal static unsafe std.kc._Node** bdh(SettingsMap* self)
	{
		return (std.kc._Node**)(*(byte**)((byte*)self + 24) + 4);
	}

	/// <summary>
	/// Reads the value's first bytes as a NativeBlock, with no offset.
	/// </summary>
	internal static unsafe NativeBlock* bdj(NodeValue* _Val)
	{
		return (NativeBlock*)_Val;
	}

	internal static unsafe Comparer* bcf(Comparer* self, Comparer* other)
	{
		return self;
	}

	/// <summary>
	/// Frees the node with delete. count is ignored, so exactly one node is released per call
	/// however large count is.
	/// </summary>
	internal static unsafe void bdk(std.ko* self, std.kc._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void bdl(std.kp* self, std.kc._Node** _Ptr)
	{
	}

	/// <summary>
	/// For this node type the one-byte fields sit at 72 and 73 (see beu), leaving bytes 12 to 71
	/// for the value.
	/// </summary>
	internal static unsafe sbyte* bdm(std.km._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 73);
	}

	internal static unsafe std.km._Node** bdn(std.km._Node* _Pnode)
	{
		return (std.km._Node**)((byte*)_Pnode + 8);
	}

	internal static unsafe ValueEntry* bdo(std.km._Node* _Pnode)
	{
		return (ValueEntry*)((byte*)_Pnode + 12);
	}

	/// <summary>
	/// Same count slot at byte 28 as bcy.
	/// </summary>
	internal static unsafe uint bdq(ValueMap* self)
	{
		return (uint)*(int*)((byte*)self + 28);
	}

	internal static unsafe std.km._Node** bdt(ValueMap* self)
	{
		return (std.km._Node**)(*(byte**)((byte*)self + 24) + 8);
	}

	internal static unsafe NativeBlock* bdu(ValueEntry* _Val)
	{
		return (NativeBlock*)_Val;
	}

	/// <summary>
	/// Constructs an iterator in place on _Pnode and links it to _Plist. A null _Plist runs the
	/// invalid-parameter handler before ape.
	/// </summary>
	internal static unsafe SettingsMap.iterator* bdv(SettingsMap.iterator* self, std.kc._Node* _Pnode, SettingsMap* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.kc._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	/// <summary>
	/// Default form: the node slot is set to null and ape is not called, so the iterator is tied to
	/// no container.
	/// </summary>
	internal static unsafe SettingsMap.const_iterator* bdw(SettingsMap.const_iterator* self)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.kc._Node**)((byte*)self + 4) = null;
		return self;
	}

	internal static unsafe NodeValue* bdx(SettingsMap.const_iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (NodeValue*)(*(byte**)((byte*)self + 4) + 12);
	}

	/// <summary>
	/// Runs bff on the iterator and returns it, allowing chained use. bdz does the same with bfe.
	/// </summary>
	internal static unsafe SettingsMap.const_iterator* bdy(SettingsMap.const_iterator* self)
	{
		bff(self);
		return self;
	}

	internal static unsafe SettingsMap.const_iterator* bdz(SettingsMap.const_iterator* self)
	{
		bfe(self);
		return self;
	}

	/// <summary>
	/// Inequality form of bcl, with the same aph and apg checks.
	/// </summary>
	internal static unsafe bool bea(SettingsMap.const_iterator* self, SettingsMap.const_iterator* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
	}

	internal static unsafe ValueMap.iterator* beb(ValueMap.iterator* self, std.km._Node* _Pnode, ValueMap* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.km._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	internal static unsafe ValueMap.const_iterator* bec(ValueMap.const_iterator* self)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.km._Node**)((byte*)self + 4) = null;
		return self;
	}

	internal static unsafe ValueEntry* bed(ValueMap.const_iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (ValueEntry*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe ValueMap.const_iterator* bee(ValueMap.const_iterator* self)
	{
		bfi(self);
		return self;
	}

	internal static unsafe ValueMap.const_iterator* bef(ValueMap.const_iterator* self)
	{
		bfh(self);
		return self;
	}

	/// <summary>
	/// These four constructors only run apd on self; none of them sets a node slot.
	/// </summary>
	internal static unsafe std.ks* beg(std.ks* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.kt* beh(std.kt* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.ku* bei(std.ku* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.kv* bej(std.kv* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe sbyte* bek(std.kc._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 68);
	}

	/// <summary>
	/// Returns the same fixed number whatever the map holds. bfm returns the same number, and bex
	/// and bfr return a different fixed number.
	/// </summary>
	internal static unsafe uint bel(SettingsMap* self)
	{
		return 76695844u;
	}

	/// <summary>
	/// Returns result untouched; self is not read. ben behaves the same way.
	/// </summary>
	internal static unsafe Comparer* bem(SettingsMap* self, Comparer* result)
	{
		return result;
	}

	internal static unsafe std.fd* ben(SettingsMap* self, std.fd* result)
	{
		return result;
	}

	internal static unsafe sbyte* beu(std.km._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 72);
	}

	internal static unsafe std.km._Node** bev(std.km._Node* _Pnode)
	{
		return (std.km._Node**)_Pnode;
	}

	internal static unsafe std.km._Node** bew(std.km._Node* _Pnode)
	{
		return (std.km._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe uint bex(ValueMap* self)
	{
		return 71582788u;
	}

	internal static unsafe std.km._Node** bey(ValueMap* self)
	{
		return (std.km._Node**)*(byte**)((byte*)self + 24);
	}

	internal static unsafe std.km._Node** bfa(ValueMap* self)
	{
		return (std.km._Node**)(*(byte**)((byte*)self + 24) + 4);
	}

	/// <summary>
	/// Advances through bfe by treating the iterator as a const_iterator, then returns it under its
	/// own type.
	/// </summary>
	internal static unsafe SettingsMap.iterator* bfd(SettingsMap.iterator* self)
	{
		bfe((SettingsMap.const_iterator*)self);
		return self;
	}

	/// <summary>
	/// Overload of bdw that also stores _Pnode and links the iterator to _Plist, with the same null
	/// check as bdv.
	/// </summary>
	internal static unsafe SettingsMap.const_iterator* bdw(SettingsMap.const_iterator* self, std.kc._Node* _Pnode, SettingsMap* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.kc._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	internal static unsafe ValueMap.iterator* bfg(ValueMap.iterator* self)
	{
		bfh((ValueMap.const_iterator*)self);
		return self;
	}

	internal static unsafe ValueMap.const_iterator* bec(ValueMap.const_iterator* self, std.km._Node* _Pnode, ValueMap* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.km._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	internal static unsafe uint bfm(Comparer* self)
	{
		return 76695844u;
	}

	internal static unsafe void bfo(std.kp* self, std.kc._Node** _Ptr, std.kc._Node** _Val)
	{
		std.kc._Node** slot = (std.kc._Node**)@new(4u, (void*)_Ptr);
		if (slot != null) { *slot = *_Val; }
	}

	internal static unsafe uint bfr(std.kw* self)
	{
		return 71582788u;
	}

	/// <summary>
	/// Same as bdk for the other node type: one delete per call, count ignored.
	/// </summary>
	internal static unsafe void bfs(std.ld* self, std.km._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void bfy(std.kc._Node** _Ptr)
	{
	}

	internal static unsafe std.kp* bfz(std.kp* self, Comparer* other)
	{
		return self;
	}

	internal static unsafe std.ko* bgb(std.ko* self, Comparer* other)
	{
		return self;
	}

	/// <summary>
	/// Same placement write as bfo, without the unused self argument.
	/// </summary>
	internal static unsafe void bgd(std.kc._Node** _Ptr, std.kc._Node** _Val)
	{
		std.kc._Node** slot = (std.kc._Node**)@new(4u, (void*)_Ptr);
		if (slot != null) { *slot = *_Val; }
	}

	internal static unsafe std.fg* bgf(std.fg* self, Comparer* other)
	{
		return self;
	}

	/// <summary>
	/// Stores a 1-based index at byte 276, where 0 means no device. If findDevice matches the entry
	/// at index 2, 3 is stored and the result is true. A null device stores 0 and returns false.
	/// </summary>
	internal static unsafe bool setActiveDevice(GaltevikApp* self, WtvDevice* device)
	{
		int* current = (int*)((byte*)self + 276);
		if (device != null)
		{
			*current = findDevice((WtvDevices*)((byte*)self + 32), (NativeBlock*)((byte*)device + 4));
		}
		else
		{
			*current = 0;
		}
		// True exactly when a nonzero index was stored.
		return *current != 0;
	}

	/// <summary>
	/// Searches the array that the first field of self points to, whose length is the int at byte
	/// 8. Returns the 1-based position of the first matching entry, or 0 if none matches.
	/// </summary>
	internal static unsafe int findDevice(WtvDevices* self, NativeBlock* path)
	{
		int i = 0;
		// A count of 0 or less skips the loop and yields 0.
		while (i < *(int*)((byte*)self + 8))
		{
			WtvDevice* device = (*(WtvDevice***)self)[i];
			// Compares each entry's path block at byte 4 with path. When several entries match,
			// the earliest one wins.
			if (NativeApi.PathEquals((NativeBlock*)((byte*)device + 4), path))
			{
				// Adding 1 keeps 0 free to mean not found, so the first entry gives 1.
				return i + 1;
			}
			i++;
		}
		return 0;
	}

	/// <summary>
	/// Empty body: t and m are ignored and nothing changes.
	/// </summary>
	internal static unsafe void bgn(GaltevikApp* self, bool t, NativeBlock* m)
	{
	}

	/// <summary>
	/// Any nonzero byte at 280 reads as true, not only 1.
	/// </summary>
	internal static unsafe bool getAutoConvert(GaltevikApp* self)
	{
		return *((byte*)self + 280) != 0;
	}

	internal static unsafe void setAutoConvert(GaltevikApp* self, bool autoConvert)
	{
		*(bool*)((byte*)self + 280) = autoConvert;
	}

	/// <summary>
	/// Passes filename to buj and then returns false, whatever filename contains.
	/// </summary>
	internal static unsafe bool rootDrive(NativeBlock* filename)
	{
		buj(filename);
		return false;
	}

	/// <summary>
	/// Forwards all three arguments to CopyFileW unchanged and returns its result, which is 0 on
	/// failure.
	/// </summary>
	internal static unsafe int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
	{
		return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
	}

	/// <summary>
	/// The block at byte 4, the same path block that findDevice compares, receives p through buk.
	/// bgz runs on the device only after that.
	/// </summary>
	internal static unsafe void bgy(WtvDevice* self, NativeBlock* p)
	{
		buk((NativeBlock*)((byte*)self + 4), p);
		bgz(self);
	}

	/// <summary>
	/// Returns self; first and last are not read.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* bhi(std.random_access_iterator_tag* self, std.cq* first, std.cq* last)
	{
		return self;
	}

	internal static unsafe void bhn(std.eh* self)
	{
		bhs((std.dh*)self);
	}

	internal static unsafe std.fw* bib(std.fw* self)
	{
		return self;
	}

	/// <summary>
	/// Gets a head node from atm, stores it at byte 24 and sets the byte that arz returns to 1.
	/// </summary>
	internal static unsafe void bic(std.dh* self)
	{
		// The head must be stored at byte 24 before the next three writes, because each copies
		// that value into the slot returned by atk, arc or asi. The count at byte 28 is then set
		// to 0.
		std.fb._Node* head = atm(self);
		*(std.fb._Node**)((byte*)self + 24) = head;
		*arz(head) = 1;
		*(int*)atk(self) = *(int*)((byte*)self + 24);
		*(int*)arc(self) = *(int*)((byte*)self + 24);
		*(int*)asi(self) = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 28) = 0;
	}

	internal static unsafe std.fw* bib(std.fw* self, std.fw* other)
	{
		return self;
	}

	internal static unsafe void bie(std.ml* self, std.fb._Node** _Ptr)
	{
	}

	/// <summary>
	/// Same placement write as bfo, for this node type.
	/// </summary>
	internal static unsafe void bih(std.ml* self, std.fb._Node** _Ptr, std.fb._Node** _Val)
	{
		std.fb._Node** slot = (std.fb._Node**)@new(4u, (void*)_Ptr);
		if (slot != null) { *slot = *_Val; }
	}

	internal static unsafe void bik(std.fb._Node** _Ptr)
	{
	}

	internal static unsafe std.ml* bil(std.ml* self, std.fw* other)
	{
		return self;
	}

	internal static unsafe std.ft* bim(std.ft* self, std.fw* other)
	{
		return self;
	}

	internal static unsafe void bin(std.fb._Node** _Ptr, std.fb._Node** _Val)
	{
		std.fb._Node** slot = (std.fb._Node**)@new(4u, (void*)_Ptr);
		if (slot != null) { *slot = *_Val; }
	}

	internal static unsafe std.fg* bio(std.fg* self, std.fw* other)
	{
		return self;
	}

	/// <summary>
	/// Enters the critical section 4 bytes into self. Each bis on a thread needs a matching bit on
	/// that same thread.
	/// </summary>
	internal static unsafe void bis(ILMutex* self)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)self + 4));
	}

	internal static unsafe void bit(ILMutex* self)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)self + 4));
	}

	/// <summary>
	/// Forwards self to bjh as a ValueMap.
	/// </summary>
	internal static unsafe void bja(std.jx* self)
	{
		bjh((ValueMap*)self);
	}

	internal static unsafe void bje(std.nd* self)
	{
		bjm((std.nc*)self);
	}

	/// <summary>
	/// Builds an iterator on the node at byte 24, as bby does.
	/// </summary>
	internal static unsafe std.nc.const_iterator* bjo(std.nc* self, std.nc.const_iterator* result)
	{
		std.nj._Node* node = *(std.nj._Node**)((byte*)self + 24);
		apd((std._Iterator_base_aux*)result);
		*(std.nj._Node**)((byte*)result + 4) = node;
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Count at byte 28 read as uint, like bcy.
	/// </summary>
	internal static unsafe uint bjp(std.nc* self)
	{
		return (uint)*(int*)((byte*)self + 28);
	}

	/// <summary>
	/// Guarded read with the same aph check as bck and the same refusal of the byte-24 node.
	/// </summary>
	internal static unsafe std.ne* bjr(std.nc.const_iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (std.ne*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe std.nc.const_iterator* bjs(std.nc.const_iterator* self)
	{
		bkx(self);
		return self;
	}

	/// <summary>
	/// Compares the stored nodes for inequality after the usual aph and apg checks.
	/// </summary>
	internal static unsafe bool bjt(std.nc.const_iterator* self, std.nc.const_iterator* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Follows the same steps as bdx.
	/// </summary>
	internal static unsafe NodeValue* bju(SettingsMap.const_iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (NodeValue*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe std.kw* bki(std.kw* self)
	{
		return self;
	}

	internal static unsafe NativeBlock* bkj(std.nj._Node* _Pnode)
	{
		return (NativeBlock*)((byte*)_Pnode + 12);
	}

	internal static unsafe std.nc.iterator* bjo(std.nc* self, std.nc.iterator* result)
	{
		std.nj._Node* node = *(std.nj._Node**)((byte*)self + 24);
		apd((std._Iterator_base_aux*)result);
		*(std.nj._Node**)((byte*)result + 4) = node;
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Builds an iterator on the node that blt returns for _Keyval, with the same null check on
	/// self as bcb.
	/// </summary>
	internal static unsafe std.nc.iterator* bkm(std.nc* self, std.nc.iterator* result, NativeBlock* _Keyval)
	{
		std.nj._Node* node = blt(self, _Keyval);
		apd((std._Iterator_base_aux*)result);
		*(std.nj._Node**)((byte*)result + 4) = node;
		if (self == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)result, (std._Container_base_aux*)self);
		return result;
	}

	/// <summary>
	/// Address of the head node's slot at byte 0. bkp and bkq give the slots at 8 and 4.
	/// </summary>
	internal static unsafe std.nj._Node** bko(std.nc* self)
	{
		return (std.nj._Node**)*(byte**)((byte*)self + 24);
	}

	internal static unsafe std.nj._Node** bkp(std.nc* self)
	{
		return (std.nj._Node**)(*(byte**)((byte*)self + 24) + 8);
	}

	internal static unsafe std.nj._Node** bkq(std.nc* self)
	{
		return (std.nj._Node**)(*(byte**)((byte*)self + 24) + 4);
	}

	internal static unsafe NativeNode* bkt(NativeNode* self)
	{
		return self;
	}

	/// <summary>
	/// Constructor that stores _Pnode and links to _Plist, with the null check before ape.
	/// </summary>
	internal static unsafe std.nc.const_iterator* bku(std.nc.const_iterator* self, std.nj._Node* _Pnode, std.nc* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.nj._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}

	internal static unsafe std.ne* bkv(std.nc.const_iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (std.ne*)(*(byte**)((byte*)self + 4) + 12);
	}

	/// <summary>
	/// Equality form of bjt.
	/// </summary>
	internal static unsafe bool bkw(std.nc.const_iterator* self, std.nc.const_iterator* _Right)
	{
		if (!aph((std._Iterator_base_aux*)self) || !apg((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right)) { _invalid_parameter_noinfo(); }
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	internal static unsafe std.nj._Node* bky(std.nc.const_iterator* self)
	{
		return *(std.nj._Node**)((byte*)self + 4);
	}

	/// <summary>
	/// True for any nonzero byte at offset 4.
	/// </summary>
	internal static unsafe bool blc(std.az.sentry* self)
	{
		return *((byte*)self + 4) != 0;
	}

	internal static unsafe std.ne* bld(std.nc.iterator* self)
	{
		if (!aph((std._Iterator_base_aux*)self)) { _invalid_parameter_noinfo(); }
		if (*(int*)((byte*)self + 4) == *(int*)((byte*)apf((std._Iterator_base_aux*)self) + 24)) { _invalid_parameter_noinfo(); }
		return (std.ne*)(*(byte**)((byte*)self + 4) + 12);
	}

	internal static unsafe std.nu* ble(std.nu* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.nv* blf(std.nv* self)
	{
		apd((std._Iterator_base_aux*)self);
		return self;
	}

	internal static unsafe std.kw* bki(std.kw* self, std.kw* other)
	{
		return self;
	}

	/// <summary>
	/// Passes only _Ptr to bnw; self is not used.
	/// </summary>
	internal static unsafe void blj(std.ld* self, std.km._Node* _Ptr)
	{
		bnw(_Ptr);
	}

	internal static unsafe void blk(std.nw* self, std.km._Node** _Ptr)
	{
	}

	/// <summary>
	/// One-byte field at byte 69, the same offset bcs reads for the other node type.
	/// </summary>
	internal static unsafe sbyte* bll(std.nj._Node* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 69);
	}

	internal static unsafe std.nj._Node** blm(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)_Pnode;
	}

	internal static unsafe std.nj._Node** bln(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe std.nj._Node** blo(std.nj._Node* _Pnode)
	{
		return (std.nj._Node**)((byte*)_Pnode + 8);
	}

	internal static unsafe std.ne* blp(std.nj._Node* _Pnode)
	{
		return (std.ne*)((byte*)_Pnode + 12);
	}

	internal static unsafe NativeBlock* blw(std.ne* _Val)
	{
		return (NativeBlock*)_Val;
	}

	internal static unsafe NativeNode* bkt(NativeNode* self, NativeNode* other)
	{
		return self;
	}

	/// <summary>
	/// Frees with delete and ignores count, as bdk does.
	/// </summary>
	internal static unsafe void blx(std.ny* self, std.nj._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe void blz(std.nz* self, std.nj._Node** _Ptr)
	{
	}

	/// <summary>
	/// Sets a null node and no container link, as the default bdw does.
	/// </summary>
	internal static unsafe std.nc.const_iterator* bku(std.nc.const_iterator* self)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.nj._Node**)((byte*)self + 4) = null;
		return self;
	}

	/// <summary>
	/// Runs bmn on self and returns self.
	/// </summary>
	internal static unsafe std.nc.const_iterator* bma(std.nc.const_iterator* self)
	{
		bmn(self);
		return self;
	}

	/// <summary>
	/// Same construction steps as bku when given a node and a container.
	/// </summary>
	internal static unsafe std.nc.iterator* bmd(std.nc.iterator* self, std.nj._Node* _Pnode, std.nc* _Plist)
	{
		apd((std._Iterator_base_aux*)self);
		*(std.nj._Node**)((byte*)self + 4) = _Pnode;
		if (_Plist == null) { _invalid_parameter_noinfo(); }
		ape((std._Iterator_base_aux*)self, (std._Container_base_aux*)_Plist);
		return self;
	}
}
