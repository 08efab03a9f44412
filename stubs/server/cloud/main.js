// The app's cloud functions.

// The time spans whose whole range lies in the window and whose location lies within distance
// kilometres of the point, each with its event included. The app keeps only approved events.
Parse.Cloud.define('getEvents', async request => {
  const { fromDate, toDate, latitude, longitude, distance } = request.params;
  const query = new Parse.Query('EventTimeSpan');
  query.greaterThanOrEqualTo('fromDate', new Date(fromDate));
  query.lessThanOrEqualTo('toDate', new Date(toDate));
  query.withinKilometers('location', new Parse.GeoPoint(latitude, longitude), distance, false);
  query.include('event');
  query.ascending('fromDate');
  query.limit(1000);
  return query.find({ sessionToken: request.user ? request.user.getSessionToken() : undefined });
});

// True when a user other than the caller has this e-mail address.
Parse.Cloud.define('isEmailUsed', async request => {
  const query = new Parse.Query(Parse.User);
  query.equalTo('email', request.params.email);
  if (request.user) {
    query.notEqualTo('objectId', request.user.id);
  }
  return (await query.count({ useMasterKey: true })) > 0;
});
