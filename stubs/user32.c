/*
 * Plain stand-in for Windows' user32 device-notification calls, RegisterDeviceNotification and
 * UnregisterDeviceNotification, and nothing else, so that the program runs under Mono on Linux.
 * It keeps each registration in a record of its own; no device sends anything through it.
 * Build: gcc -shared -fPIC -o stubs/libuser32.so stubs/user32.c
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

/* The head of DEV_BROADCAST_DEVICEINTERFACE, up to its class GUID. */
struct device_interface_filter
{
    uint32_t size;
    uint32_t device_type;
    uint32_t reserved;
    unsigned char class_guid[16];
};

struct registration
{
    void *recipient;
    unsigned char class_guid[16];
};

void *RegisterDeviceNotification(void *recipient, void *filter, uint32_t flags)
{
    const struct device_interface_filter *device_filter = filter;
    struct registration *record;

    (void)flags;
    if (filter == NULL)
    {
        return NULL;
    }
    record = calloc(1, sizeof(*record));
    if (record == NULL)
    {
        return NULL;
    }
    record->recipient = recipient;
    memcpy(record->class_guid, device_filter->class_guid, sizeof(record->class_guid));
    return record;
}

int UnregisterDeviceNotification(void *handle)
{
    free(handle);
    return 1;
}
