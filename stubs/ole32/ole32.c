/* Stand-in for the Windows COM runtime's CoRegisterMessageFilter (Ole32.dll), which MessageFilter calls.
   There is no COM message loop here, so the filter is only kept and the previous one handed back. As in COM,
   the kept filter holds a reference (AddRef), which passes to the caller with the previous filter or is
   released when the caller does not ask for it. */
typedef struct Unknown Unknown;
typedef struct
{
    long (*QueryInterface)(Unknown *self, const void *iid, void **object);
    unsigned long (*AddRef)(Unknown *self);
    unsigned long (*Release)(Unknown *self);
} UnknownVtbl;
struct Unknown
{
    const UnknownVtbl *vtbl;
};

static Unknown *current_filter;

int CoRegisterMessageFilter(Unknown *filter, Unknown **previous)
{
    if (filter)
        filter->vtbl->AddRef(filter);
    if (previous)
        *previous = current_filter;
    else if (current_filter)
        current_filter->vtbl->Release(current_filter);
    current_filter = filter;
    return 0;
}
