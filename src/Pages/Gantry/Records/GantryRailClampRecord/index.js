// Lists the rail-clamp records, newest first.
const states = document.getElementById('records').dataset;

fillTable('records', '/api/gantry/rail-clamp-records', record =>
    [record.creationTime.replace('T', ' '), record.clientName, record.node, states['state' + record.state]]);
