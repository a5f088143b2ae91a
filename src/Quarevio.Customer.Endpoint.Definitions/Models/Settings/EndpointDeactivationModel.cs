/*
 * Records an EndpointDeactivationAction for each endpoint component, with one property per driver,
 * service or feature. Three constructors let callers set nothing, only the two client entries, or
 * every stored component at once. Any property a constructor does not receive keeps the enum's
 * default value. Client is marked obsolete in favour of ClientHard, and PcUsability is computed
 * from DeviceControlDriver instead of being stored.
 */
using System;
using Quarevio.Server.Definitions;

namespace Quarevio.Customer.Endpoint.Definitions.Models.Settings;

public class EndpointDeactivationModel
{
    /// <summary>
    /// The second Obsolete argument is false, so uses produce only a compiler warning; the value is
    /// still stored and set by both non-default constructors.
    /// </summary>
    [Obsolete("This only means daemon ClassicClient, prefer using ClientHard, which means service Client", false)]
    public EndpointDeactivationAction Client { get; set; }

    /// <summary>
    /// ClientHard is independent of Client, and setting one never updates the other.
    /// </summary>
    public EndpointDeactivationAction ClientHard { get; set; }
    public EndpointDeactivationAction Ocr { get; set; }
    public EndpointDeactivationAction NetworkLayer { get; set; }
    public EndpointDeactivationAction Mapi { get; set; }
    public EndpointDeactivationAction ContextMenu { get; set; }
    public EndpointDeactivationAction UserApplication { get; set; }
    public EndpointDeactivationAction FileMonitorDriver { get; set; }
    public EndpointDeactivationAction ProcessMonitorDriver { get; set; }
    public EndpointDeactivationAction QuarevioDriver { get; set; }
    public EndpointDeactivationAction DeviceControlDriver { get; set; }
    public EndpointDeactivationAction NetMonitorService { get; set; }
    public EndpointDeactivationAction HookServerService { get; set; }
    public EndpointDeactivationAction FileMonitorService { get; set; }
    public EndpointDeactivationAction ClassiTaggerService { get; set; }
    public EndpointDeactivationAction EmployeeLockService { get; set; }
    public EndpointDeactivationAction DeviceControlService { get; set; }
    public EndpointDeactivationAction ContentService { get; set; }
    public EndpointDeactivationAction ContentScans { get; set; }
    public EndpointDeactivationAction EventService { get; set; }
    public EndpointDeactivationAction InfoService { get; set; }

    /// <summary>
    /// Read-only and computed: Continue on DeviceControlDriver maps to Continue and any other value
    /// maps to Stop, so no other enum member ever appears here.
    /// </summary>
    [Obsolete("Use DeviceControlDriver instead, just as proxy grouping", false)]
    public EndpointDeactivationAction PcUsability => this.DeviceControlDriver == EndpointDeactivationAction.Continue ? EndpointDeactivationAction.Continue : EndpointDeactivationAction.Stop;

    /// <summary>
    /// Leaves every action at the enum default, for callers that fill properties afterwards through
    /// initializers.
    /// </summary>
    public EndpointDeactivationModel()
    {
    }

    /// <summary>
    /// Sets only the two client entries; every other component stays at the enum default.
    /// </summary>
    public EndpointDeactivationModel(EndpointDeactivationAction client, EndpointDeactivationAction clientHard)
    {
        Client = client;
        ClientHard = clientHard;
    }

#pragma warning disable CS0618
    public EndpointDeactivationModel(
        EndpointDeactivationAction client,
        EndpointDeactivationAction clientHard,
        EndpointDeactivationAction ocr,
        EndpointDeactivationAction networkLayer,
        EndpointDeactivationAction mapi,
        EndpointDeactivationAction contextMenu,
        EndpointDeactivationAction userApplication,
        EndpointDeactivationAction fileMonitorDriver,
        EndpointDeactivationAction processMonitorDriver,
        EndpointDeactivationAction quarevioDriver,
        EndpointDeactivationAction deviceControlDriver,
        EndpointDeactivationAction netMonitorService,
        EndpointDeactivationAction hookServerService,
        EndpointDeactivationAction fileMonitorService,
        EndpointDeactivationAction classiTaggerService,
        EndpointDeactivationAction employeeLockService,
        EndpointDeactivationAction deviceControlService,
        EndpointDeactivationAction contentService,
        EndpointDeactivationAction contentScans,
        EndpointDeactivationAction eventService,
        EndpointDeactivationAction infoService
    )
    {
        Client = client;
        ClientHard = clientHard;
        Ocr = ocr;
        NetworkLayer = networkLayer;
        Mapi = mapi;
        ContextMenu = contextMenu;
        UserApplication = userApplication;
        FileMonitorDriver = fileMonitorDriver;
        ProcessMonitorDriver = processMonitorDriver;
        QuarevioDriver = quarevioDriver;
        DeviceControlDriver = deviceControlDriver;
        NetMonitorService = netMonitorService;
        HookServerService = hookServerService;
        FileMonitorService = fileMonitorService;
        ClassiTaggerService = classiTaggerService;
        EmployeeLockService = employeeLockService;
        DeviceControlService = deviceControlService;
        ContentService = contentService;
        ContentScans = contentScans;
        EventService = eventService;
        InfoService = infoService;
    }
#pragma warning restore CS0618
}
